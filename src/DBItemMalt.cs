using System;

namespace TellaRix
{
    /// <summary>
    /// Record for one grain or malt ingredient; its fields are public and can be changed freely, so
    /// callers that need a rollback point keep a separate copy.
    /// </summary>
    public class DBItemMalt : IDisposable
    {
        public int ID;
        public System.String Name;
        public float Eff;
        public float Quant;
        public int Unit;
        public int UserCol;
        public float Color;

        /// <summary>
        /// This forces a copy of the item to be made
        /// the reason we need to do this is so the db stuff doesn't have to worry about
        /// being updated but keeping things in memory
        /// so for example if you are in an editing form and want to give the person a cancel button
        /// using a copy will allow you to store the old before the changes then roll back
        /// </summary>
        public DBItemMalt(DBItemMalt copy)
        {
            // Passing null here throws NullReferenceException.
            ID = copy.ID;
            Name = copy.Name;
            Eff = copy.Eff;
            Quant = copy.Quant;
            Unit = copy.Unit;
            UserCol = copy.UserCol;
            Color = copy.Color;
        }

        public DBItemMalt(System.String name, int id)
        {
            ID = id;
            Name = name;
        }

        public DBItemMalt()
        {
        }

        public override System.String ToString()
        {
            // List controls show this text, so Name is what the user sees for the item.
            return Name;
        }

        /// <summary>
        /// Builds a complete INSERT statement for the Malts table, in the column order that
        /// saveToFile creates.
        /// </summary>
        public System.String ToSQLite()
        {
            return "INSERT INTO [Malts] VALUES(NULL," + ID.ToString() + "," +
                "\"" + (Name ?? "").Replace("\"", "\"\"") + "\"," +
                Eff.ToString().Replace(",", ".") + "," +
                Quant.ToString().Replace(",", ".") + "," +
                Unit.ToString() + "," +
                UserCol.ToString() + "," +
                Color.ToString().Replace(",", ".") + ");";
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            // Subclasses override Dispose(bool) to release their own resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    } //DBItemMalt
} //TellaRix
