/*
 * Keeps a user name and password in static fields that the whole process shares.
 */
namespace ObvaVex.App
{
    public class MyInfor
    {
        public static string MyUserName = "";
        public static string MyPassword = "";
    }
}
