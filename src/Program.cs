using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
 
 
namespace VideoDB
{
    /// <summary>
    /// Opens the database connection and the sign-in window, then hands over to the check-in screen.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The program's one connection string, read by Main and by the forms.
        /// </summary>
        internal static String connetionString = "User ID=admin; "
            + "Password=<password>; "
            + "Server = localhost; "
            + "Database = videodb; ";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SqlConnection cnn;
            cnn = new SqlConnection(connetionString);

            try
            {
                cnn.Open();
                System.Console.WriteLine("Connection is Open and functional");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                return;
            }  //end catch

            SqlCommand command = cnn.CreateCommand();
            String query = null;
            query = "use videodb";
            command.CommandText = query;

            SqlDataReader reader = null;
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                String output = "";
                for (int i = 0; i < reader.FieldCount; i++)
                    output = output + reader.GetValue(i).ToString() + ",";
            }
            cnn.Close();

            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once the first window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The sign-in window comes first; only a signed-in user goes on to the check-in screen.
            if (new LoginForm().ShowDialog() != DialogResult.OK) return;
            // The message loop runs until this form is closed. Its return-to-main handler only
            // hides it, so the loop is also ended once no window is showing.
            Application.Idle += delegate {
                foreach (Form form in Application.OpenForms)
                    if (form.Visible) return;
                Application.Exit();
            };
            Application.Run(new CheckIN());
        }//end main

        /// <summary>
        /// Runs a command that changes rows on its connection, opened for it and closed after, and
        /// prints how many rows it changed.
        /// </summary>
        internal static void ExecuteCommand(SqlCommand cmd)
        {
            try{
                cmd.Connection.Open();
                Console.WriteLine(cmd.ExecuteNonQuery() + " row(s) changed.");
            }catch(Exception ex){
                Console.WriteLine("Error: " + ex);
            }
            cmd.Connection.Close();
        }
    }//end program class
}//end
