// SCAFFOLD
namespace MasterBase { static class Program { [System.STAThread] static void Main() { } } }
