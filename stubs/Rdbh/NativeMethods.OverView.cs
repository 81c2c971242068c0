// Stand-in (stubs/Rdbh): the native RDBH library's overview reads: a group's overview items and soft keys, from the project data.
using System;
using System.Collections.Generic;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A group's overview items and soft keys. </summary>
internal sealed partial class RdbhGroup
{
    public List<RdbhOverView> OverViews { get; set; } = new List<RdbhOverView>();
    public List<RdbhSoftKey> SoftKeys { get; set; } = new List<RdbhSoftKey>();
}

/// <summary> An overview item: an item (and its array element) and its position in the overview. </summary>
internal sealed partial class RdbhOverView
{
    public string CommonName { get; set; }
    public string ItemName { get; set; }
    public ushort Array1 { get; set; }
    public ushort Array2 { get; set; }
    public ushort XPosition { get; set; }
    public ushort YPosition { get; set; }
}

/// <summary> A soft key of the overview: its label and action command. </summary>
internal sealed partial class RdbhSoftKey
{
    public string Label { get; set; }
    public string Action { get; set; }
}

internal static unsafe partial class NativeMethods
{
    /// <summary> Reads the group's overview items (RdOverView records, 1-byte positions) and soft keys. </summary>
    public static uint RdWaitOverView(_Rdbh* rdbh, byte accessNo, short groupNo, int* overViewNum, byte* overView, int* softKeyNum, byte* softKey)
    {
        return OverView(rdbh, groupNo, overViewNum, overView, softKeyNum, softKey, o => new RdOverView
        {
            CommonName = o.CommonName, ItemName = o.ItemName, Array1 = o.Array1, Array2 = o.Array2,
            XPosition = (byte)o.XPosition, YPosition = (byte)o.YPosition,
        });
    }

    /// <summary> Reads the group's overview items (RdOverView2 records, 2-byte positions) and soft keys. </summary>
    public static uint RdWaitOverView2(_Rdbh* rdbh, byte accessNo, short groupNo, int* overViewNum, byte* overView, int* softKeyNum, byte* softKey)
    {
        return OverView(rdbh, groupNo, overViewNum, overView, softKeyNum, softKey, o => new RdOverView2
        {
            CommonName = o.CommonName, ItemName = o.ItemName, Array1 = o.Array1, Array2 = o.Array2,
            XPosition = o.XPosition, YPosition = o.YPosition,
        });
    }

    /// <summary> Writes at most *overViewNum overview records and *softKeyNum soft keys; the counts come back as the numbers written. </summary>
    private static uint OverView<T>(_Rdbh* rdbh, short groupNo, int* overViewNum, byte* overView, int* softKeyNum, byte* softKey, Func<RdbhOverView, T> record)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            *overViewNum = Math.Min(*overViewNum, group.OverViews.Count);
            for (int i = 0; i < *overViewNum; i++)
            {
                Put(overView, i, record(group.OverViews[i]));
            }
            *softKeyNum = Math.Min(*softKeyNum, group.SoftKeys.Count);
            for (int i = 0; i < *softKeyNum; i++)
            {
                Put(softKey, i, new RdSoftKey { Label = group.SoftKeys[i].Label, Action = group.SoftKeys[i].Action });
            }
            return Result(0);
        }
    }
}
