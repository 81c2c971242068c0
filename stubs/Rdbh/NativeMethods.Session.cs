// Stand-in (stubs/Rdbh): the native RDBH client library and the recipe server behind it, which cannot be had here.
// Sessions: RdOpen loads <project>.json (an empty name: default.json) from RDBH_PROJECT_DIR, else the assembly's folder.
// On a real station the declarations of the native library take the place of these files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A session opened by RdOpen. </summary>
internal sealed partial class RdbhSession
{
    public RdbhProject Project;
    public EventWaitHandle Event;
    /// <summary> The event's raw handle once RdGetEventHandle has handed it to the caller. </summary>
    public IntPtr EventHandle;
}

internal static unsafe partial class NativeMethods
{
    /// <summary> Guards the projects and sessions; the stand-in serves one call at a time. </summary>
    private static readonly object Sync = new object();

    /// <summary> One copy of each project per process, shared by its sessions (key: the file's full path). </summary>
    private static readonly Dictionary<string, RdbhProject> Projects = new Dictionary<string, RdbhProject>();

    private static readonly Dictionary<IntPtr, RdbhSession> Sessions = new Dictionary<IntPtr, RdbhSession>();

    private static int lastSession;

    /// <summary> Returns the code and sets it as the last error (0: success). </summary>
    private static uint Result(ushort code)
    {
        Marshal.SetLastPInvokeError(code);
        return code;
    }

    /// <summary> Writes text into a fixed native text field: Shift_JIS, cut to the field, the rest zero. </summary>
    private static void SetText(byte* field, int size, string value)
    {
        byte[] text = new byte[size];
        DataMarshal.StringToByteArray(value, text);
        Marshal.Copy(text, 0, (IntPtr)field, size);
    }

    /// <summary> Writes record index of an answer buffer of records of Marshal.SizeOf&lt;T&gt;() bytes. </summary>
    private static void Put<T>(void* buffer, int index, T value)
    {
        Marshal.StructureToPtr(value, (IntPtr)((byte*)buffer + index * Marshal.SizeOf<T>()), false);
    }

    /// <summary> The session of a handle, or null. </summary>
    private static RdbhSession FindSession(_Rdbh* rdbh)
    {
        RdbhSession session;
        Sessions.TryGetValue((IntPtr)rdbh, out session);
        return session;
    }

    /// <summary> The session's group: 0, or the detail code of an unknown session or a group the project lacks. </summary>
    private static ushort FindGroup(_Rdbh* rdbh, short groupNo, out RdbhGroup group)
    {
        RdbhSession session = FindSession(rdbh);
        group = session == null ? null : session.Project.FindGroup(groupNo);
        if (session == null)
        {
            return (ushort)RDBHErrorCode.RdbhErrReqPara;
        }
        return group == null ? (ushort)RDBHErrorCode.RdbhErrNotExistRcpGroup : (ushort)0;
    }

    /// <summary> The session's group and its recipe: 0, or the detail code of what is missing. </summary>
    private static ushort FindRecipe(_Rdbh* rdbh, short groupNo, short recipeNo, out RdbhGroup group, out RdbhRecipe recipe)
    {
        ushort code = FindGroup(rdbh, groupNo, out group);
        recipe = group == null ? null : group.FindRecipe(recipeNo);
        if (code == 0 && recipe == null)
        {
            code = (ushort)RDBHErrorCode.RdbhErrInvalidRcpNo;
        }
        return code;
    }

    /// <summary> The session's group's recipe that kind names: 0, or the detail code of the group or recipe that is missing. </summary>
    private static ushort FindRecipe(_Rdbh* rdbh, short groupNo, _RdRcpKind* kind, out RdbhRecipe recipe)
    {
        RdbhGroup group;
        recipe = null;
        ushort code = FindGroup(rdbh, groupNo, out group);
        return code != 0 ? code : group.FindRecipe(kind, out recipe);
    }

    public static uint RdOpen(char* projectName, int option, _Rdbh** pp)
    {
        string name = new string(projectName);
        string folder = Environment.GetEnvironmentVariable("RDBH_PROJECT_DIR");
        if (string.IsNullOrEmpty(folder))
        {
            folder = Path.GetDirectoryName(typeof(NativeMethods).Assembly.Location);
        }
        string path = Path.GetFullPath(Path.Combine(folder, (name.Length == 0 ? "default" : name) + ".json"));
        lock (Sync)
        {
            RdbhProject project;
            if (!Projects.TryGetValue(path, out project))
            {
                if (!File.Exists(path))
                {
                    return Result((ushort)RDBHErrorCode.RdbhErrNotExistPrjt);
                }
                project = RdbhProject.Load(path);
                Projects.Add(path, project);
            }
            _Rdbh* rdbh = (_Rdbh*)Marshal.AllocHGlobal(sizeof(_Rdbh));
            rdbh->session = ++lastSession;
            Sessions.Add((IntPtr)rdbh, new RdbhSession { Project = project, Event = new EventWaitHandle(false, EventResetMode.AutoReset) });
            *pp = rdbh;
            return Result(0);
        }
    }

    public static uint RdClose(_Rdbh* rdbh)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
            }
            Sessions.Remove((IntPtr)rdbh);
            // Once handed out, the event belongs to the caller's handle.
            if (session.EventHandle == IntPtr.Zero)
            {
                session.Event.Dispose();
            }
            Marshal.FreeHGlobal((IntPtr)rdbh);
            return Result(0);
        }
    }

    /// <summary> Hands out the session's event; the caller's handle owns it from then on. </summary>
    public static void* RdGetEventHandle(_Rdbh* rdbh)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return null;
            }
            if (session.EventHandle == IntPtr.Zero)
            {
                session.EventHandle = session.Event.SafeWaitHandle.DangerousGetHandle();
                session.Event.SafeWaitHandle.SetHandleAsInvalid();
            }
            return session.EventHandle.ToPointer();
        }
    }
}
