// Stand-in (stubs/Rdbh): the native RDBH library's train, path and unit reads, computed from the project data.
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A unit recipe: the units on which it can run. </summary>
internal sealed partial class RdbhUnitRecipe
{
    /// <summary> The names of the units on which the unit recipe can run. </summary>
    public List<string> Units { get; set; } = new List<string>();
}

internal sealed partial class RdbhGroup
{
    /// <summary> A train of the group on which the recipe can run: 0, or the invalid-train code. </summary>
    public ushort FindTrain(RdbhRecipe recipe, string trainName, out RdbhTrain train)
    {
        train = this.Trains.FirstOrDefault(t => t.Name == trainName && recipe.Trains.Contains(t.Name));
        return train == null ? (ushort)RDBHErrorCode.RdbhErrInvalidTrain : (ushort)0;
    }
}

internal static unsafe partial class NativeMethods
{
    /// <summary> The trains on which the recipe can run (name, comment), at most *ndt; *ndt becomes the count. </summary>
    public static uint RdWaitTrainInfo(_Rdbh* rdbh, byte accessNo, short groupNo, short recipeNo, int* ndt, void* rdTrainName)
    {
        lock (Sync)
        {
            RdbhGroup group;
            RdbhRecipe recipe;
            ushort code = FindRecipe(rdbh, groupNo, recipeNo, out group, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            List<RdbhTrain> trains = group.Trains.Where(t => recipe.Trains.Contains(t.Name)).Take(*ndt).ToList();
            for (int i = 0; i < trains.Count; i++)
            {
                Put(rdTrainName, i, new RdTrainName { TrainName = trains[i].Name, TrainComment = trains[i].Comment });
            }
            *ndt = trains.Count;
            return Result(0);
        }
    }

    /// <summary> The paths of a train on which the recipe runs (name, comment), at most *listNum; *listNum becomes the count. </summary>
    public static uint RdWaitPathInfo(_Rdbh* rdbh, byte accessNo, short groupNo, char* trainName, short recipeNo, int* listNum, _RdPathName* rdPathName)
    {
        lock (Sync)
        {
            RdbhTrain train;
            ushort code = FindTrain(rdbh, groupNo, recipeNo, trainName, out train);
            if (code != 0)
            {
                return Result(code);
            }
            List<RdbhPath> paths = train.Paths.Take(*listNum).ToList();
            for (int i = 0; i < paths.Count; i++)
            {
                SetText(rdPathName[i].pathName, _RdPathName.PathNameSize, paths[i].Name);
                SetText(rdPathName[i].pathComment, _RdPathName.PathCommentSize, paths[i].Comment);
            }
            *listNum = paths.Count;
            return Result(0);
        }
    }

    /// <summary> The units (plant, unit) of a path of a train on which the recipe runs, at most *ndt; *ndt becomes the count. </summary>
    public static uint RdWaitUnitName(_Rdbh* rdbh, byte accessNo, short groupNumber, char* trainName, short recipeNumber, char* pathName, int* ndt, void* rdUnitName)
    {
        lock (Sync)
        {
            RdbhTrain train;
            ushort code = FindTrain(rdbh, groupNumber, recipeNumber, trainName, out train);
            if (code != 0)
            {
                return Result(code);
            }
            string name = new string(pathName);
            RdbhPath path = train.Paths.FirstOrDefault(p => p.Name == name);
            if (path == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrNotExistPath);
            }
            PutUnits(rdUnitName, path.Units, ndt);
            return Result(0);
        }
    }

    /// <summary> The units (plant, unit) of a train on which a unit recipe of the recipe that the kind names can run, at most *ndt; *ndt becomes the count. </summary>
    public static uint RdWaitUnitMenu2(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, char* trainName, short unitRcpNo, int* ndt, void* unitName)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            RdbhRecipe recipe;
            code = group.FindRecipe(rcpKind, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            RdbhTrain train;
            code = group.FindTrain(recipe, new string(trainName), out train);
            if (code != 0)
            {
                return Result(code);
            }
            RdbhUnitRecipe unitRecipe = recipe.UnitRecipes.FirstOrDefault(u => u.UnitRcpNo == unitRcpNo);
            if (unitRecipe == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrInvalidUnitRcpNo);
            }
            PutUnits(unitName, train.Paths.SelectMany(p => p.Units).Where(u => unitRecipe.Units.Contains(u.Unit)).DistinctBy(u => (u.Plant, u.Unit)), ndt);
            return Result(0);
        }
    }

    /// <summary> A train of the session's group on which the recipe runs: 0, or the detail code of what is missing. </summary>
    private static ushort FindTrain(_Rdbh* rdbh, short groupNo, short recipeNo, char* trainName, out RdbhTrain train)
    {
        RdbhGroup group;
        RdbhRecipe recipe;
        train = null;
        ushort code = FindRecipe(rdbh, groupNo, recipeNo, out group, out recipe);
        return code != 0 ? code : group.FindTrain(recipe, new string(trainName), out train);
    }

    /// <summary> Writes at most *ndt units as RdUnitName records; *ndt becomes the count. </summary>
    private static void PutUnits(void* buffer, IEnumerable<RdbhUnit> units, int* ndt)
    {
        List<RdbhUnit> written = units.Take(*ndt).ToList();
        for (int i = 0; i < written.Count; i++)
        {
            Put(buffer, i, new RdUnitName { PlantName = written[i].Plant, UnitName = written[i].Unit });
        }
        *ndt = written.Count;
    }
}
