/*
 * Pairs a display name with an integer id, shows the name as its string form, and routes disposal
 * through a virtual overload that subclasses can override.
 */
using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;

namespace TellaRix
{
    /// <summary>
    /// A generic structure for storing database items.
    /// </summary>
    public class DBItem : IDisposable 
    {
        int ID { get; set; }
        string Name { get; set; }
        public DBItem(string name, int id)
        {
            ID = id;
            Name = name;
        }
        public DBItem() { }
        /// <summary>
        /// Returns Name, so an instance made with the parameterless constructor yields null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        void ReleaseResources() 
        {
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool e) 
        {
        }
        public void Dispose()
        {
            // Passes true to mark an explicit call, then stops the GC from running any finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
