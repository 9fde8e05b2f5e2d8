// Stand-in for ADOX (Microsoft ADO Ext. for DDL and Security), a Windows-only COM library that
// cannot be had here. It only carries the column description the callers fill in: name, type,
// size and attributes. The enum values are those of the real library.
namespace ADOX
{
    public enum DataTypeEnum
    {
        adInteger = 3,
        adDouble = 5,
        adDate = 7,
        adBoolean = 11,
        adVarWChar = 202,
        adLongVarWChar = 203
    }

    public enum ColumnAttributesEnum
    {
        adColFixed = 1,
        adColNullable = 2
    }

    public class Column
    {
        public string Name { get; set; }

        // adVarWChar is the real library's default type.
        public DataTypeEnum Type { get; set; } = DataTypeEnum.adVarWChar;

        public int DefinedSize { get; set; }

        public ColumnAttributesEnum Attributes { get; set; }
    }
}
