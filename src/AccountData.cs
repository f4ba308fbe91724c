/// <summary>
/// Binding states run 0 to 2; LOC_NUM counts the three localizations.
/// </summary>
enum ACCOUNT_BIND_STATUS
{
    ACCOUNT_NOT_BIND = 0,
    ACCOUNT_BINDED,
    BIND_REWARDED,
}
enum ACCOUNT_LOCALIZATION
{
   LOC_ENGLISH = 0,            
    LOC_CHINESE,    
    LOC_TRANDITIONAL,      
    LOC_NUM,                
}
