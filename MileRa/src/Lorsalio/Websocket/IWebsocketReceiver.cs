/*
 * Callback contract for websocket events. It covers opening, closing with a code and reason,
 * socket errors, incoming text, and the success or failure of each dispatch.
 */
using System;

namespace Lorsalio.Websocket
{
    public interface IWebsocketReceiver
    {
        void OnSocketOpen();
        void OnSocketClose(int code, string reason);
        void OnSocketError(Exception err);
        void OnDispatchError(Exception err, DispatchState dispatchState);
        void OnDispatchSuccess(DispatchState dispatchState);
        void OnSocketTextMessage(string message);
    }
}
