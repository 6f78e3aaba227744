namespace SystemClass
{
    /// <summary>
    /// The signed-in user and the settings that go with the user.
    /// </summary>
    public class SystemDef
    {
        public long UserID;
        public string UserName = "";
        public string DateFormat = "dd/MM/yyyy";
        public bool IsAdmin;
        public bool MinRibbon;
        public bool DotMatrixPrinter;
        public bool ThermalPrinter;
    }
}
