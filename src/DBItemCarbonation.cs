using System;

namespace TellaRix
{
	public class DBItemCarbonation : IDisposable
	{
		public int ID;
		public string Name;
		public int Type;
		public float Temp;
		public float Quant;
		public float Vol;
		public int Unit;

		public DBItemCarbonation(DBItemCarbonation copy)
		{
			this.ID = copy.ID;
			this.Name = copy.Name;
		}

		public DBItemCarbonation(string name, int id)
		{
			this.ID = id;
			this.Name = name;
		}

		public DBItemCarbonation()
		{
		}

		/// <summary>
		/// Shows the entry by its Name alone, so entries with equal names look identical in a list.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}
		
		protected virtual void Dispose(bool disposing)
		{
		}
		
		/// <summary>
		/// The protected overload does nothing, so disposing releases nothing here.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
