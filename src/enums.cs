/*
 * Two enumerations with explicit values, where zero names the first, cleared member.
 */
namespace excelTables
{
    public enum CurrentDocument
    {
        CLEAR=0,
        MSU_DI_REDVIM=1,
        MSS_GARAGE=2
    }
    public enum EditObject
    {
        CLEAR_MIND=0,
        MAKING_NEW=1,
        DOC_OPENED=2
    }
}
