/// <summary>
/// Integer ids numbering the modules BP, SpO2 and Temperature from zero.
/// </summary>
public static class Vitals247ModuleId
{
    public const int BP = 0;
    public const int SpO2 = 1;
    public const int Temperature = 2;
}
