// Stand-in (stubs/Rdbh): the sample project data of the recipe server behind the native RDBH library.
// Plain classes read with System.Text.Json from <project>.json; on a real station the recipe server holds this data.
// The classes are partial: each topic's file (NativeMethods.<Topic>.cs) adds what its calls read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A project: its recipe groups. </summary>
internal sealed partial class RdbhProject
{
    public List<RdbhGroup> Groups { get; set; } = new List<RdbhGroup>();

    /// <summary> Reads a project file and prepares its values. </summary>
    public static RdbhProject Load(string path)
    {
        JsonSerializerOptions options = new JsonSerializerOptions();
        options.Converters.Add(new JsonStringEnumConverter());
        RdbhProject project = JsonSerializer.Deserialize<RdbhProject>(System.IO.File.ReadAllText(path), options);
        foreach (RdbhGroup group in project.Groups)
        {
            group.Prepare();
        }
        return project;
    }

    public RdbhGroup FindGroup(short groupNo)
    {
        return this.Groups.FirstOrDefault(g => g.GroupNo == groupNo);
    }

    /// <summary>
    /// The batch that runs on a unit (a unit of its train's path): 0, or the detail code of a plant or unit
    /// that the project lacks, or of a unit that runs no batch.
    /// </summary>
    public ushort FindUnitBatch(string plantName, string unitName, out RdbhBatch batch)
    {
        batch = null;
        List<RdbhUnit> units = this.Groups.SelectMany(g => g.Trains).SelectMany(t => t.Paths).SelectMany(p => p.Units).ToList();
        if (!units.Any(u => u.Plant == plantName))
        {
            return (ushort)RDBHErrorCode.RdbhErrNotExistPlantName;
        }
        if (!units.Any(u => u.Plant == plantName && u.Unit == unitName))
        {
            return (ushort)RDBHErrorCode.RdbhErrNotExistUnitName;
        }
        batch = this.Groups.SelectMany(g => g.Batches).FirstOrDefault(b => b.Units.Any(u => u.Plant == plantName && u.Unit == unitName));
        return batch == null ? (ushort)RDBHErrorCode.RdbhErrNotExistBatchID : (ushort)0;
    }
}

/// <summary> A recipe group: its master recipes and the batches that run them. </summary>
internal sealed partial class RdbhGroup
{
    public short GroupNo { get; set; }
    /// <summary> The group's maximum recipe number. </summary>
    public short MaxRcpNo { get; set; }
    public List<RdbhTrain> Trains { get; set; } = new List<RdbhTrain>();
    public List<RdbhRecipe> Recipes { get; set; } = new List<RdbhRecipe>();
    public List<RdbhBatch> Batches { get; set; } = new List<RdbhBatch>();

    /// <summary> Converts the recipes' initial values and gives each batch its control recipe, a copy of its recipe's values. </summary>
    public void Prepare()
    {
        foreach (RdbhRecipe recipe in this.Recipes)
        {
            foreach (RdbhItem item in recipe.Items)
            {
                item.Prepare();
            }
        }
        foreach (RdbhBatch batch in this.Batches)
        {
            batch.Recipe = this.FindRecipe(batch.RecipeNo);
            batch.Units = this.Trains.Where(t => t.Name == batch.Train).SelectMany(t => t.Paths).Where(p => p.Name == batch.Path).SelectMany(p => p.Units).ToList();
            batch.Values = batch.Recipe.Items.ToDictionary(i => i, i => (FcDbDataValue[])i.InitialValues.Clone());
        }
    }

    public RdbhRecipe FindRecipe(short recipeNo)
    {
        return this.Recipes.FirstOrDefault(r => r.RecipeNo == recipeNo);
    }

    public RdbhBatch FindBatch(string batchID)
    {
        return this.Batches.FirstOrDefault(b => b.BatchID == batchID);
    }

    /// <summary>
    /// The recipe that a request's kind names: a batch ID names that batch's control recipe (its recipe's items),
    /// a recipe number the group's master recipe. 0, or the detail code of what is missing; another kind: the request-parameter code.
    /// </summary>
    public unsafe ushort FindRecipe(_RdRcpKind* kind, out RdbhRecipe recipe)
    {
        recipe = null;
        switch ((RdRcpDataType)kind->rcpKind)
        {
            case RdRcpDataType.Rd_RcpKindBatchId:
                RdbhBatch batch = this.FindBatch(new string(kind->batchID));
                recipe = batch == null ? null : batch.Recipe;
                return batch == null ? (ushort)RDBHErrorCode.RdbhErrNotExistBatchID : (ushort)0;
            case RdRcpDataType.Rd_RcpKindRcpNo:
                recipe = this.FindRecipe(kind->rcpNo);
                return recipe == null ? (ushort)RDBHErrorCode.RdbhErrInvalidRcpNo : (ushort)0;
            default:
                return (ushort)RDBHErrorCode.RdbhErrReqPara;
        }
    }
}

/// <summary> A master recipe and its items. </summary>
internal sealed partial class RdbhRecipe
{
    public short RecipeNo { get; set; }
    public string Name { get; set; }
    /// <summary> The names of the trains on which the recipe can run. </summary>
    public List<string> Trains { get; set; } = new List<string>();
    public List<RdbhUnitRecipe> UnitRecipes { get; set; } = new List<RdbhUnitRecipe>();
    public List<RdbhItem> Items { get; set; } = new List<RdbhItem>();

    /// <summary> Finds an item: 0, or the detail code of the missing common block or item. </summary>
    public ushort FindItem(string commonName, string itemName, out RdbhItem item)
    {
        item = this.Items.FirstOrDefault(i => i.CommonName == commonName && i.ItemName == itemName);
        if (item != null)
        {
            return 0;
        }
        return this.Items.Any(i => i.CommonName == commonName)
            ? (ushort)RDBHErrorCode.RdbhErrNotExistItem
            : (ushort)RDBHErrorCode.RdbhErrNotExistCommonName;
    }
}

/// <summary> A unit recipe of a recipe. </summary>
internal sealed partial class RdbhUnitRecipe
{
    public short UnitRcpNo { get; set; }
}

/// <summary> A train of a group: its paths. </summary>
internal sealed partial class RdbhTrain
{
    public string Name { get; set; }
    public string Comment { get; set; }
    public List<RdbhPath> Paths { get; set; } = new List<RdbhPath>();
}

/// <summary> A path of a train: its units. </summary>
internal sealed partial class RdbhPath
{
    public string Name { get; set; }
    public string Comment { get; set; }
    public List<RdbhUnit> Units { get; set; } = new List<RdbhUnit>();
}

/// <summary> A unit of a plant. </summary>
internal sealed partial class RdbhUnit
{
    public string Plant { get; set; }
    public string Unit { get; set; }
}

/// <summary> A recipe item: a value or an array of values of one type. </summary>
internal sealed partial class RdbhItem
{
    public string CommonName { get; set; }
    public string ItemName { get; set; }
    public ValueTypeCode Type { get; set; }
    public ushort Array1Num { get; set; }
    public ushort Array2Num { get; set; }
    /// <summary> Initial values, row by row (Array1 outer, Array2 inner). </summary>
    public List<JsonElement> Values { get; set; } = new List<JsonElement>();

    [JsonIgnore]
    public FcDbDataValue[] InitialValues { get; private set; }

    /// <summary> The value's size in bytes. </summary>
    [JsonIgnore]
    public byte Size
    {
        get
        {
            object sample = default(FcDbDataValue).GetValueObject(this.Type);
            return (byte)(sample is string ? 16 : Marshal.SizeOf(sample.GetType()));
        }
    }

    public void Prepare()
    {
        Type clrType = default(FcDbDataValue).GetValueObject(this.Type).GetType();
        this.InitialValues = new FcDbDataValue[Math.Max(1, (int)this.Array1Num) * Math.Max(1, (int)this.Array2Num)];
        for (int i = 0; i < this.Values.Count && i < this.InitialValues.Length; i++)
        {
            this.InitialValues[i].SetValueObject(this.Values[i].Deserialize(clrType));
        }
    }

    /// <summary> The element index of array numbers (1-based; 0 names the first element): 0, or the out-of-range code. </summary>
    public ushort Index(short array1, short array2, out int index)
    {
        int rows = Math.Max(1, (int)this.Array1Num);
        int columns = Math.Max(1, (int)this.Array2Num);
        int row = Math.Max(1, (int)array1) - 1;
        int column = Math.Max(1, (int)array2) - 1;
        index = row * columns + column;
        if (array1 < 0 || array2 < 0 || row >= rows || column >= columns)
        {
            return (ushort)RDBHErrorCode.RdbhErrOutOfRangeNumOfData;
        }
        return 0;
    }
}

/// <summary> A batch: it runs a recipe on a train; its control recipe starts as a copy of the recipe's values. </summary>
internal sealed partial class RdbhBatch
{
    public string BatchID { get; set; }
    public short RecipeNo { get; set; }
    /// <summary> The train and path on whose units the batch runs. </summary>
    public string Train { get; set; }
    public string Path { get; set; }

    [JsonIgnore]
    public RdbhRecipe Recipe { get; set; }

    /// <summary> The units on which the batch runs. </summary>
    [JsonIgnore]
    public List<RdbhUnit> Units { get; set; }

    /// <summary> The control recipe's values. </summary>
    [JsonIgnore]
    public Dictionary<RdbhItem, FcDbDataValue[]> Values { get; set; }
}
