// Stand-in (stubs/Rdbh): the native RDBH library's asynchronous reads. A send computes the answers into the caller's
// buffer at once, as the waiting reads do, keeps the request as finished and signals the session's event; RdRcvAll
// reports the finished requests, RdClear drops them.
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

internal sealed partial class RdbhSession
{
    /// <summary> The sent requests that have finished and are not yet received: the code of each by its kind. </summary>
    public readonly Dictionary<RdFunctionType, ushort> Finished = new Dictionary<RdFunctionType, ushort>();
}

internal static unsafe partial class NativeMethods
{
    /// <summary> Sends a read by batch (RdWaitRead's answers, into the caller's buffer); its code comes with RdRcvAll. </summary>
    public static uint RdSndRead(_Rdbh* rdbh, byte accessNo, short groupNo, int ndt, _RdReadReq* readReq, _RdReadAns* readAns)
    {
        lock (Sync)
        {
            return Finish(rdbh, RdFunctionType.RdSendRead, RdWaitRead(rdbh, accessNo, groupNo, ndt, readReq, readAns));
        }
    }

    /// <summary> Sends a read by plant and unit (RdWaitUnitRead's answers, into the caller's buffer). </summary>
    public static uint RdSndUnitRead(_Rdbh* rdbh, byte accessNo, int ndt, _RdUnitReadReq* unitReadReq, _RdReadAns* readAns)
    {
        lock (Sync)
        {
            return Finish(rdbh, RdFunctionType.RdSendUnitRead, RdWaitUnitRead(rdbh, accessNo, ndt, unitReadReq, readAns));
        }
    }

    /// <summary> Reports each finished request: para 1 and its code at the index of its kind, all else 0. </summary>
    public static uint RdRcvAll(_Rdbh* rdbh, _RdFunction* function)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
            }
            *function = default(_RdFunction);
            foreach (KeyValuePair<RdFunctionType, ushort> finished in session.Finished)
            {
                function->para[(int)finished.Key] = 1;
                function->errCode[(int)finished.Key] = finished.Value;
            }
            session.Finished.Clear();
            return Result(0);
        }
    }

    /// <summary> Drops the finished requests not yet received. </summary>
    public static uint RdClear(_Rdbh* rdbh)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
            }
            session.Finished.Clear();
            return Result(0);
        }
    }

    /// <summary>
    /// Keeps a sent request as finished with the code of its read and signals the session's event (once handed out,
    /// through a non-owning handle on the caller's raw handle); an unknown session fails the send.
    /// </summary>
    private static uint Finish(_Rdbh* rdbh, RdFunctionType kind, uint code)
    {
        RdbhSession session = FindSession(rdbh);
        if (session == null)
        {
            return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
        }
        session.Finished[kind] = (ushort)code;
        if (session.EventHandle != IntPtr.Zero)
        {
            session.Event.SafeWaitHandle = new SafeWaitHandle(session.EventHandle, false);
        }
        session.Event.Set();
        return Result(0);
    }
}
