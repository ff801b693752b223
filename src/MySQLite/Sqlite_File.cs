/*
 * Registered for DependencyService by the assembly attribute, it places the database file in the
 * personal folder, which the Create option makes when missing.
 */
using System;
using System.IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(XTxT.MySQLite.Sqlite_File))]
namespace XTxT.MySQLite
{
    public class Sqlite_File : ISqlite
    {
        public string GetLocalFilePath(string FileName) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), FileName);
    }
}
