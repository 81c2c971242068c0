// Stand-in (stubs/Rdbh): the native RDBH library's step reads (a unit recipe's steps, an operation's, a phase's)
// and the batch's SFC step display, computed from the project data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A unit recipe's steps and operations. </summary>
internal sealed partial class RdbhUnitRecipe
{
    public List<RdbhStep> Steps { get; set; } = new List<RdbhStep>();
    public List<RdbhOperation> Operations { get; set; } = new List<RdbhOperation>();
}

/// <summary> A step: number, attribute and comment. </summary>
internal sealed class RdbhStep
{
    public ushort StepNo { get; set; }
    public ushort StepAtr { get; set; }
    public string Comment { get; set; }
}

/// <summary> An operation of a unit recipe (with its phases), or a phase of an operation: number, attribute, name, execution index and steps. </summary>
internal sealed class RdbhOperation
{
    public short No { get; set; }
    public ushort Atr { get; set; }
    public string Name { get; set; }
    public ushort Index { get; set; }
    public List<RdbhStep> Steps { get; set; } = new List<RdbhStep>();
    public List<RdbhOperation> Phases { get; set; } = new List<RdbhOperation>();
}

/// <summary> A batch's SFC step displays. </summary>
internal sealed partial class RdbhBatch
{
    public List<RdbhSfcDsp> SfcDsp { get; set; } = new List<RdbhSfcDsp>();
}

/// <summary> The SFC step display bytes (base64 in the file) of a unit recipe (OperationIndex 0) or of one of its operations. </summary>
internal sealed class RdbhSfcDsp
{
    public short UnitRcpNo { get; set; }
    public ushort OperationIndex { get; set; }
    public byte[] Data { get; set; }
}

internal static unsafe partial class NativeMethods
{
    /// <summary> Reads the steps of a unit recipe of the recipe that the kind names. </summary>
    public static uint RdWaitUnitStepInfo(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, short unitRcpNo, int* ndt, byte* unitStepInfo)
    {
        lock (Sync)
        {
            RdbhUnitRecipe unitRecipe;
            ushort code = FindUnitRecipe(rdbh, groupNo, rcpKind, unitRcpNo, out unitRecipe);
            if (code != 0)
            {
                return Result(code);
            }
            *ndt = Math.Min(*ndt, unitRecipe.Steps.Count);
            for (int i = 0; i < *ndt; i++)
            {
                RdbhStep step = unitRecipe.Steps[i];
                Put(unitStepInfo, i, new RdUnitStepInfo { StepNo = step.StepNo, StepAtr = step.StepAtr, UnitRcpNo = (ushort)unitRcpNo, StepComment = step.Comment });
            }
            return Result(0);
        }
    }

    /// <summary> Reads the steps of an operation of that unit recipe. </summary>
    public static uint RdWaitOperationStepInfo(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, short unitRcpNo, short operationNo, int* listNum, byte* stepInf)
    {
        lock (Sync)
        {
            RdbhUnitRecipe unitRecipe;
            RdbhOperation operation = null;
            ushort code = FindUnitRecipe(rdbh, groupNo, rcpKind, unitRcpNo, out unitRecipe);
            if (code == 0)
            {
                code = FindOperation(unitRecipe.Operations, o => o.No == operationNo, out operation);
            }
            if (code != 0)
            {
                return Result(code);
            }
            *listNum = Math.Min(*listNum, operation.Steps.Count);
            for (int i = 0; i < *listNum; i++)
            {
                RdbhStep step = operation.Steps[i];
                Put(stepInf, i, new RdOperationStepInfo
                {
                    StepNo = step.StepNo, StepAtr = step.StepAtr, StepComment = step.Comment,
                    OperationNo = (ushort)operation.No, OperationAttr = operation.Atr, OperationName = operation.Name, OperationIndex = operation.Index,
                });
            }
            return Result(0);
        }
    }

    /// <summary> Reads the steps of a phase of that operation. </summary>
    public static uint RdWaitPhaseStepInfo(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, short unitRcpNo, short operationNo, short phaseNo, int* listNum, byte* stepInf)
    {
        lock (Sync)
        {
            RdbhUnitRecipe unitRecipe;
            RdbhOperation operation = null;
            RdbhOperation phase = null;
            ushort code = FindUnitRecipe(rdbh, groupNo, rcpKind, unitRcpNo, out unitRecipe);
            if (code == 0)
            {
                code = FindOperation(unitRecipe.Operations, o => o.No == operationNo, out operation);
            }
            if (code == 0)
            {
                code = FindOperation(operation.Phases, p => p.No == phaseNo, out phase);
            }
            if (code != 0)
            {
                return Result(code);
            }
            *listNum = Math.Min(*listNum, phase.Steps.Count);
            for (int i = 0; i < *listNum; i++)
            {
                RdbhStep step = phase.Steps[i];
                Put(stepInf, i, new RdPhaseStepInfo
                {
                    StepNo = step.StepNo, StepAtr = step.StepAtr, StepComment = step.Comment,
                    OperationNo = (ushort)phase.No, OperationAttr = phase.Atr, OperationName = phase.Name,
                });
            }
            return Result(0);
        }
    }

    /// <summary> Reads the batch's SFC step display of a unit recipe (operation index 0) or of its operation, from the offset, at most *size bytes. </summary>
    public static uint RdWaitSfcDsp(_Rdbh* rdbh, byte accessNo, short groupNo, char* batchID, short unitRcpNo, int offset, int* size, byte* sfcDsp, ushort operationIndex)
    {
        lock (Sync)
        {
            _RdRcpKind kind = new _RdRcpKind { batchID = batchID, rcpKind = (short)RdRcpDataType.Rd_RcpKindBatchId };
            RdbhUnitRecipe unitRecipe;
            RdbhOperation operation;
            ushort code = FindUnitRecipe(rdbh, groupNo, &kind, unitRcpNo, out unitRecipe);
            if (code == 0 && operationIndex != 0)
            {
                code = FindOperation(unitRecipe.Operations, o => o.Index == operationIndex, out operation);
            }
            if (code != 0)
            {
                return Result(code);
            }
            RdbhSfcDsp dsp = FindSession(rdbh).Project.FindGroup(groupNo).FindBatch(new string(batchID)).SfcDsp
                .FirstOrDefault(d => d.UnitRcpNo == unitRcpNo && d.OperationIndex == operationIndex);
            byte[] data = (dsp == null ? new byte[0] : dsp.Data).Skip(offset).Take(*size).ToArray();
            Marshal.Copy(data, 0, (IntPtr)sfcDsp, data.Length);
            *size = data.Length;
            return Result(0);
        }
    }

    /// <summary> A unit recipe of the recipe that a kind names: 0, or the detail code of the missing group, recipe, batch or unit recipe. </summary>
    private static ushort FindUnitRecipe(_Rdbh* rdbh, short groupNo, _RdRcpKind* rcpKind, short unitRcpNo, out RdbhUnitRecipe unitRecipe)
    {
        RdbhRecipe recipe;
        ushort code = FindRecipe(rdbh, groupNo, rcpKind, out recipe);
        unitRecipe = code == 0 ? recipe.UnitRecipes.FirstOrDefault(u => u.UnitRcpNo == unitRcpNo) : null;
        return code == 0 && unitRecipe == null ? (ushort)RDBHErrorCode.RdbhErrInvalidUnitRcpNo : code;
    }

    /// <summary> An operation (or a phase) among those given: 0, or the request-parameter code when none matches. </summary>
    private static ushort FindOperation(List<RdbhOperation> operations, Func<RdbhOperation, bool> match, out RdbhOperation operation)
    {
        operation = operations.FirstOrDefault(match);
        return operation == null ? (ushort)RDBHErrorCode.RdbhErrReqPara : (ushort)0;
    }
}
