// Stand-in for ADOX (Microsoft ADO Ext. for DDL and Security), a Windows-only COM library that
// cannot be had here. It only carries the column description the callers fill in: name, type,
// size and attributes. The enum values are those of the real library.
namespace ADOX
{
    public enum DataTypeEnum
    {
        adDate = 7,
        adLongVarWChar = 203
    }

    public enum ColumnAttributesEnum
    {
        adColNullable = 2
    }

    public class Column
    {
        public string Name { get; set; }

        public DataTypeEnum Type { get; set; }

        public int DefinedSize { get; set; }

        public ColumnAttributesEnum Attributes { get; set; }
    }
}
