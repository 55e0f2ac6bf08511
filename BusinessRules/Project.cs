#region using directives

using System;

#endregion

namespace BusinessRules
{
	/// <summary>
	/// Summary description for Project.
	/// </summary>
	public class Project
	{
		private decimal	id;
		private string name;
		private DateTime startDate;
		private Owner owner;
		
		/// <summary>
		/// ID is not set here and stays 0 until the ID setter is called. Owner stays null until it
		/// is assigned.
		/// </summary>
		public Project(string pName, DateTime pStartDate)
		{
			name=pName;
			startDate=pStartDate;
		}

		/// <summary>
		/// Determines whether the current instance is valid or not.
		/// </summary>
		public bool IsValid()
		{
			return true;
		}
		#region Properties
		
			public Owner Owner
			{
				get { return owner; }
				set { owner=value; }
			}

			public string Name
			{
				get { return name; }
			}

			public decimal ID
			{
				get { return id; }
				set { id=value; }
			}

			public DateTime StartDate
			{
				get { return startDate; }
			}
		#endregion
	}
}
