// ネイティブ RDBH ライブラリの構造体 (rd_idl.h)。要求の文字列は UTF-16 の char*、応答のテキストはデータのコードページの固定長領域。

/// <summary> RDBH セッション (rd_open で得るアクセス情報) </summary>
internal unsafe struct _Rdbh
{
    /// <summary> セッション番号 </summary>
    public int session;
}

/// <summary> 読み出し要求 </summary>
internal unsafe struct _RdReadReq
{
    public char* batchID;
    public char* commonName;
    public char* itemName;
    public short array1;
    public short array2;
}

/// <summary> 読み出し結果 [24 Bytes] (RdReadAns と同じ並び) </summary>
internal unsafe struct _RdReadAns
{
    public fixed byte rd[16];
    public ushort rtncode;
    public byte type;
    public byte size;
    public ushort flag;
    public fixed byte dummy[2];
}

/// <summary> グループ指定なしの読み出し要求 </summary>
internal unsafe struct _RdUnitReadReq
{
    public char* plantName;
    public char* unitName;
    public char* commonName;
    public char* itemName;
    public short array1;
    public short array2;
}

/// <summary> 非同期要求の種別と結果 [320 Bytes] </summary>
internal unsafe struct _RdFunction
{
    public fixed byte para[64];
    public fixed uint errCode[64];
}

/// <summary> チェック情報 [24 Bytes] </summary>
internal unsafe struct _BfhCheckInfo
{
    public ushort chkCode;
    public ushort dummy;
    public byte bypassCode;
    public byte entryAck;
    public byte dType1;
    public byte dType2;
    public fixed byte data1[8];
    public fixed byte data2[8];
}

/// <summary> 項目属性 </summary>
internal unsafe struct _BfhItemAtr
{
    /// <summary> チェック情報の数 </summary>
    public const int CheckInfNum = 4;

    public fixed byte itemName[8];
    public fixed byte engUnit[8];
    /// <summary> _BfhCheckInfo × CheckInfNum </summary>
    public fixed byte checkInf[CheckInfNum * 24];
    public ushort array1Num;
    public ushort array2Num;
    public byte dataType;
    public byte dataSize;
    public byte fcsdType;
    public byte fcsdSize;
    public byte figure;
    public byte format;
    public byte dispForm;
    public byte dpType;
    public byte decimalPoint;
    public byte xPosition;
    public byte yPosition;
    public byte incDecMethod;
    public byte accessLevel;
    public byte trendGather;
    public byte trendType;
    public byte dataConv;
    public byte tableNo;
    public byte dblAuthentication;
    public ushort dataControl;
    public ushort menuTopNumber;
    public ushort menuNumber;
    public fixed byte itemComment[16];
    public ushort rtnCode;
    public byte cDataType;
}

/// <summary> 初期値読み出し要求 </summary>
internal unsafe struct _RdInitReadReq
{
    public char* commonName;
    public char* itemName;
    public short array1;
    public short array2;
}

/// <summary> 項目属性情報の要求 </summary>
internal unsafe struct _RdItemInfReq
{
    public char* batchID;
    public char* commonName;
    public char* itemName;
    public ushort option;
}

/// <summary> グループ指定なしの項目属性情報の要求 </summary>
internal unsafe struct _RdUnitItemReq
{
    public char* plantName;
    public char* unitName;
    public char* commonName;
    public char* itemName;
}

/// <summary> レシピ種別 (rcpKind がバッチIDならバッチID、レシピ番号ならレシピ番号) </summary>
internal unsafe struct _RdRcpKind
{
    public char* batchID;
    public short rcpNo;
    public short rcpKind;
}

/// <summary> ブロックアイテム名 </summary>
internal unsafe struct _RdBlockItem
{
    public char* commonName;
    public char* itemName;
}

/// <summary> 書き込み要求 </summary>
internal unsafe struct _RdWrtReq
{
    public char* batchID;
    public char* commonName;
    public char* itemName;
    public short array1;
    public short array2;
    /// <summary> RdData (16 バイト) </summary>
    public fixed byte data[16];
    public byte type;
}

/// <summary> 項目属性の要求 </summary>
internal unsafe struct _RdItemAtrReq
{
    public char* commonName;
    public char* itemName;
}

/// <summary> パス名情報 (テキストの長さは RdTrainName の名前とコメントに合わせる) </summary>
internal unsafe struct _RdPathName
{
    /// <summary> パス名のバイト数 </summary>
    public const int PathNameSize = 16;
    /// <summary> パスコメントのバイト数 </summary>
    public const int PathCommentSize = 24;

    public fixed byte pathName[PathNameSize];
    public fixed byte pathComment[PathCommentSize];
}

/// <summary> サブグループノード </summary>
internal unsafe struct _RdSubGrpNode
{
    /// <summary> サブグループ名の領域のバイト数 </summary>
    public const int NameSize = 16;

    public ushort subGrpID;
    public fixed byte subGrpName[NameSize];
    public ushort parentSubGrpID;
}

/// <summary> レシピ名称とコメント (RdRcpNameCmnt、RcpNameCmntData を含む) </summary>
internal unsafe struct _RdRcpNameCmnt
{
    /// <summary> レシピ名 [16 文字と NUL] </summary>
    public fixed byte rcpName[17];
    /// <summary> レシピコメント [32 文字と NUL] </summary>
    public fixed byte rcpComment[33];
    public byte accessLevel;
    public ushort code;
    public ushort subGrpID;
}

/// <summary> レシピ情報 (レシピのヘッダ) </summary>
internal unsafe struct _RdRcpInfo
{
    /// <summary> レシピ名 [16 文字と NUL] </summary>
    public fixed byte rcpName[17];
    public uint createTime;
    /// <summary> レシピコメント [32 文字と NUL] </summary>
    public fixed byte rcpComment[33];
    public fixed byte productName[17];
    public fixed byte version[17];
    public uint versionDate;
    public fixed byte authorName[17];
    public fixed byte approverName[17];
    public uint approvalDate;
    public fixed byte rcpStatus[17];
    /// <summary> 工業単位 [Constants.MaxEngUnitLength] </summary>
    public fixed byte engUnit[8];
    public double rcpStdSize;
    public double rcpMaxSize;
    public double rcpMinSize;
}

/// <summary> レシピ記述 1 行 </summary>
internal unsafe struct _RdRcpDesc
{
    /// <summary> 1 回に読み出す行数の上限 </summary>
    public const int ListNum = 16;

    public fixed byte rcpDescription[64];
}

/// <summary> アイテム表示パラメータ情報 (名前は Constants の長さ: コモンブロック名・アイテム名・EU単位 8、アイテムコメント 16) </summary>
internal unsafe struct _RdItemDsp
{
    public fixed byte commonName[8];
    public fixed byte itemName[8];
    public fixed byte engUnit[8];
    public ushort array1;
    public ushort array2;
    public byte dataType;
    public byte dataSize;
    public byte figure;
    public byte format;
    public byte dispForm;
    public byte dpType;
    public byte decimalPoint;
    public byte xPosition;
    public byte yPosition;
    public byte incDecMethod;
    public byte accessLevel;
    public byte dblAuthentication;
    public fixed byte itemComment[16];
    public ushort rtnCode;
    public byte unitRcpNo;
    public byte opeStepNo;
}

/// <summary> アイテムメニュー情報 </summary>
internal unsafe struct _RdItemMenu
{
    public fixed byte menuLabel[16];
    public fixed byte entryData[16];
}
