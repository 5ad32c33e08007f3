using System;

namespace TellaRix
{
    /// <summary>
    /// Classe di supporto per gli item del DB.
    /// </summary>
    public class DBItemNotes : IDisposable
    {
        /// <summary>
        /// ID dell'elemento.
        /// </summary>
        public int ID;

        /// <summary>
        /// Nome dell'elemento.
        /// </summary>
        public string Name;

        /// <summary>
        /// Autore degli appunti.
        /// </summary>
        public string Author;

        /// <summary>
        /// Testo degli appunti.
        /// </summary>
        public string Notes;

        /// <summary>
        /// Cotta o meno
        /// </summary>
        public int Cotta;

        /// <summary>
        /// data produzione
        /// </summary>
        public long Produzione;

        /// <summary>
        /// data imbottigliamento
        /// </summary>
        public long Imbottigliamento;

        /// <summary>
        /// Classe item di supporto al DB.
        /// </summary>
        /// <param name="name">nome dell'item</param>
        /// <param name="id">id dell'item</param>
        public DBItemNotes(string name, int id)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// Classe item di supporto al DB.
        /// </summary>
        public DBItemNotes()
        {

        }

        /// <summary>
        /// Converte l'item in una stringa.
        /// </summary>
        /// <returns>la stringa convertita</returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Builds a complete INSERT statement for the Notes table. Passing NULL as the first value
        /// leaves the ID to the database. The column order must match the table's definition.
        /// </summary>
        public string ToSQLite()
        {
            // Name is null-safe, and its double quotes are doubled, so "a"b" becomes "a""b". In
            // Author and Notes, double quotes become single quotes, and those two fields throw if
            // null. Cotta and the two date fields are written as plain integers in the current
            // culture format.
            return "INSERT INTO [Notes] VALUES(NULL," +
                "\"" + (Name ?? "").Replace("\"", "\"\"") + "\"," +
                "\"" + Author.Replace("\"", "'") + "\"," +
                "\"" + Notes.Replace("\"", "'") + "\"," +
                Cotta.ToString() + "," +
                Produzione.ToString() + "," +
                Imbottigliamento.ToString() + ");";
        }

        #region Membri di IDisposable

        /// <summary>
        /// Holds no resources. This is kept only as the override point for the Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Elimina l'item.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Prevents a finalizer from running for subclasses that add one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
