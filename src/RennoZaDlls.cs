/// <summary>
/// Every import group below points to the same library file. Each has its own class, so one group
/// can be redirected without touching the others.
/// </summary>
class DllNameVitals247Control   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247Connect   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247CurrentReadings   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247StoredReadings   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247EmrCommon   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247TimeAndDate   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247PowerUser   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
class DllNameVitals247UnitManagement   //This is the constant string used in the library declarations, make changes here only
{
   public const string aDllName = "Vitals247.dll";
}
