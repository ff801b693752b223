namespace XTxT.MySQLite
{
    /// <summary>
    /// Permet de savoir où crée le fichier de base de données. 
    /// </summary>
    public interface ISqlite
    {
        /// <summary>
        /// Each implementation picks the folder; callers pass only the file name.
        /// </summary>
        string GetLocalFilePath(string FileName);
    }
}
