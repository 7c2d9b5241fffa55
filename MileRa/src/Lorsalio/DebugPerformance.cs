/*
 * Shows one chosen statistic in a UI Text, refreshed about every half second of real time. Update
 * counts frames, and once the interval has passed, ProfileUpdate writes the stat chosen by
 * m_display and then resets the frame count and the interval start.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Lorsalio
{
    public class DebugPerformance : MonoBehaviour
    {
        private enum Display
        {
            Heap,
            MonoHeap,
            FPS,
            Tiles,
            TilePools
        }

        [SerializeField]
        Text m_text;

        [SerializeField]
        private Display m_display = Display.FPS;

        /// <summary>
        /// Seconds of Time.realtimeSinceStartup between refreshes.
        /// </summary>
        private double m_updateInterval = 0.5;

        /// <summary>
        /// Starts at 0, so the first refresh measures from startup.
        /// </summary>
        private double m_LastInterval;
        private int m_frame;

        void Awake()
        {
            m_frame = 0;
            m_text = m_text ?? GetComponent<Text>();
        }

        void OnEnable()
        {
            if ( m_text != null )
            {
                m_text.text = string.Empty;
            }
        }

        void Update()
        {
            ProfileUpdate();
        }

        void DisplayFPS()
        {
            // Frames divided by elapsed seconds, with ms computed against an fps floored above
            // zero; 30 frames in 0.51 s gives "58.82FPS 17.0ms".
            float fps = (float)(m_frame / (Time.realtimeSinceStartup - m_LastInterval));
            float ms = 1000.0f / Mathf.Max(fps, 0.000001f);
            m_text.text = string.Format("{0:F2}FPS {1:f1}ms", fps, ms);
        }

        void DisplayMapTiles()
        {
            m_text.text = string.Format( "{0} Tiles {1} Chunks", MileRa.MapData.TileCount, MileRa.MapData.ChunkCount );
        }

        void DisplayMapTilePools()
        {
            // Without a TilePool instance the text keeps its previous value.
            if ( MonoSingleton<MileRa.TilePool>.Instance != null )
            {
                m_text.text = MonoSingleton<MileRa.TilePool>.Instance.GetDebugString();
            }
        }

        void DisplayHeap()
        {
        }

        void DisplayMonoHeap()
        {
            // Passing false reads the managed heap size without forcing a collection.
            uint monoHeap = (uint)GC.GetTotalMemory( false );

            m_text.text = string.Format("Mono={0}", HLOutput.FormatMemorySize(monoHeap));
        }

        void ProfileUpdate()
        {
            ++m_frame;
            double timeNow = Time.realtimeSinceStartup;

            if ( timeNow > m_LastInterval + m_updateInterval )
            {
                if ( m_text )
                {
                    switch ( m_display )
                    {
                    case Display.FPS:
                        DisplayFPS();
                        break;
                    case Display.Heap:
                        DisplayHeap();
                        break;
                    case Display.MonoHeap:
                        DisplayMonoHeap();
                        break;
                    case Display.Tiles:
                        DisplayMapTiles();
                        break;
                    case Display.TilePools:
                        DisplayMapTilePools();
                        break;
                    }
                }

                // The reset happens even when m_text is missing, so each interval counts only its
                // own frames.
                m_frame = 0;
                m_LastInterval = timeNow;
            }
        }
    }
}
