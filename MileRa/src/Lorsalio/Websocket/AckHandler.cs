/*
 * Declares a callback that takes a message id and an integer status.
 */
namespace Lorsalio.Websocket {
    public delegate void AckHandler(int messageId, int status);
}
