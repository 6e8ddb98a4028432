/*
 * Declares a disposable USB channel that is opened, sent PJL text, read back and closed.
 */
using System;


namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
    /// <summary>
    /// USB通信モジュールインターフェース定義
    /// </summary>
    public interface IBrUsbCommunication : IDisposable
    {

        /// <summary>
        /// Reports its outcome as a result code; IsOpened exposes the state afterwards.
        /// </summary>
        BrCommunicationResult Open();

        void Close();

        BrCommunicationResult SendPjl(string pjl);


        BrCommunicationReceiveResult ReceiveData();

        /// <summary>
        /// USB通信クラスの状態を取得
        /// </summary>
        bool IsOpened { get; }
    }
}
