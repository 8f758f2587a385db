namespace NationalInstruments.Internal
{
  internal class NIAssemblyInfo
  {
    public const string Version = "23.0.0.0";
    public const string ReadableFileVersion = "23.0.0f619";
    public const string FileVersion = "23.0.0.49771";
    public const string ProductVersion = "2023 Q1";
    public const int FileBuildYear = 2023;
  }
}
