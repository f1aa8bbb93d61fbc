/*
 * Holds a named part category that notifies bound listeners when its name changes, plus a list
 * type that finds categories by Id or name. Storage goes through LifeCheckDataProvider, and Add
 * and Update route to each other depending on whether Id is zero.
 */
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.ComponentModel;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class PartCategory : INotifyPropertyChanged
    {
        private string _name;
        public int Id { get; set; }
        /// <summary>
        /// Raises PropertyChanged only when the new value differs by ordinal comparison, so
        /// assigning the same name twice fires only once.
        /// </summary>
        public string Name 
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Setting Name here raises the event before any handler can be attached, so nothing is
		/// notified.
		/// </summary>
		public PartCategory()
		{
            Id = 0;
            Name = "";
		}

		public PartCategory(string name)
		{
            Id = 0;
            Name = name;
		}

		public PartCategory(PartCategory other)
        {
            Id = other.Id;
            Name = other.Name;
        }
        
		/// <summary>
		/// An existing category is saved through Update. A new one takes its Id from the provider.
		/// </summary>
		public void Add()
        {
			if (Id != 0)
            {
				Update();
				return;
            }

			Id = new LifeCheckDataProvider().PartCategoryAdd(this);
        }

        /// <summary>
        /// With Id 0, this stores a new record through Add.
        /// </summary>
        public void Update()
        {
			if (Id == 0)
            {
				Add();
                return;
            }

			new LifeCheckDataProvider().PartCategoryUpdate(this);
        }

        public void Delete()
        {
			new LifeCheckDataProvider().PartCategoryDelete(this);
		}
		
		public static PartCategory Get(int id)
		{
			return new LifeCheckDataProvider().PartCategoryGet(id);
		}
		
		/// <summary>
		/// The parameterless constructor runs first, so Name changes from "" to the column value.
		/// </summary>
		public static PartCategory FromData(DataRow dataRow)
		{
            return new PartCategory
            {
				Id = dataRow.GetDataColumnValueAsInt("partcategory_id"),
                Name = dataRow.GetDataColumnValueAsString("partcategory_name"),
			};
		}

        /// <summary>
        /// The null-conditional call means nothing happens when no handler is attached. Being
        /// virtual, it lets derived classes change how the notification is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
    
    public class PartCategories : List<PartCategory>
    {
        
        public PartCategory Find(int Id)
        {
            return this.FirstOrDefault(item => item.Id == Id);
        }

        /// <summary>
        /// Uses an exact, case-sensitive match; the first match in list order wins.
        /// </summary>
        public PartCategory Find(string name)
        {
            return this.FirstOrDefault(item => item.Name == name);
        }

        public PartCategories()
        {
        }

        public static PartCategories GetAll()
        {
            return new LifeCheckDataProvider().PartCategoryEnum();
        }

        /// <summary>
        /// Maps each row with FromData. An empty table gives an empty list.
        /// </summary>
        public static PartCategories FromTable(DataTable table)
        {
            PartCategories result = new ();

			foreach (DataRow row in table.Rows)
			{
                result.Add(PartCategory.FromData(row));
			}

            return result;
        }
    }


}
