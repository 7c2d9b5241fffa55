using UnityEngine;

/// <summary>
/// The window that holds the expanding chat; its swipe area (ExpandingChatSwiper) keeps a
/// reference to it.
/// </summary>
public class ChatWindow : MonoBehaviour
{
}
