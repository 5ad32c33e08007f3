using System;

namespace TellaRix
{
    public class DBItemUnit : IDisposable
    {
        public int ID;
        public string Name;

        /// <summary>
        /// The parameter order is name first, then id.
        /// </summary>
        public DBItemUnit(string name, int id)
        {
            ID = id;
            Name = name;
        }

        public DBItemUnit()
        {
        }

        public override string ToString()
        {
            // The list shows the unit by its Name.
            return this.Name;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            // Dispose(true) marks an explicit call rather than finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    } //DBItemUnit
} //TellaRix
