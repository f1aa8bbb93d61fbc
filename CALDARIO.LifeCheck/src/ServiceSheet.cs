/*
 * Models service sheets, which are named sets of questions, together with their questions, the
 * links that assign a sheet to a part and a check, the completed instances of a sheet for a
 * component, and the answers recorded on each completion. Each record type pairs with a
 * List-derived collection that offers Find by id and a FromTable building one object per DataRow.
 * All persistence and queries go through a LifeCheckDataProvider created for each call. Objects
 * refer to each other by integer ids, and navigation properties such as GetPart, ServiceSheet and
 * Question resolve those ids with a new query on each read, except GetComponent, which keeps the
 * first non-null result. On most types, Add and Update route to each other depending on whether Id
 * is zero.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
	public class ServiceSheet
	{
		public int Id { get; set; }
		public string Name { get; set; }

		public ServiceSheet()
		{
			Id = 0;
			Name = String.Empty;
		}

		public ServiceSheet(string name)
		{
			Id = 0;
			Name = name;
		}

		/// <summary>
		/// Unlike the question, completed and answer row constructors, this one does not chain to
		/// the parameterless constructor. If reading a column throws, fields not yet assigned keep
		/// their type defaults (Id 0, Name null) after the message box.
		/// </summary>
		public ServiceSheet(DataRow dataRow)
		{
			try
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_id", 0);
				Name = Utility.GetDataColumnValueAsString(dataRow, "iservicesheet_name");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception occurred creating a ServiceSheet Object, please check database schema.  The message was " + ex.Message);
			}
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ServiceSheet(ServiceSheet other)
		{
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		private void Clone(ServiceSheet other)
		{
			Id = other.Id;
			Name = other.Name;
		}

		#region CRUD
		/// <summary>
		/// Id 0 inserts and stores the id the provider returns. Any other Id goes to Update, which
		/// sends Id 0 back here, so the redirect happens at most once.
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ServiceSheetAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetUpdate(this);
		}

		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetDelete(this);
		}

		/// <summary>
		/// Hands this sheet, the part and the check to the provider's assignment call. It is not
		/// routed through Add or Update and does not change Id.
		/// </summary>
		public void AssignForPartAndCheck(Part part, CheckName check)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetAssignForPartAndCheck(this, part, check);
		}
		#endregion

		#region Enumeration
		/// <summary>
		/// Find a specific object by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		static public ServiceSheet Find(int id)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetFind(id);
		}

		/// <summary>
		/// Returns all Categories for which this list has questions
		/// </summary>
		/// <returns></returns>
		public List<string> Categories()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetCategories(this);
		}

		/// <summary>
		/// Asks the provider for the subcategories under one category of this sheet.
		/// </summary>
		public List<string> SubCategories(string category)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetSubCategories(this, category);
		}

		/// <summary>
		/// Queries by name through the provider, unlike ServiceSheetList.Find(name), which searches
		/// a list already in memory.
		/// </summary>
		public static ServiceSheet FindByName(string name)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetFindByName(name);
		}
		#endregion
	}

	/// <summary>
	/// A list of Type X objects, derives from List<X>
	/// </summary>
	public class ServiceSheetList : List<ServiceSheet>
	{
		public ServiceSheetList() { }

		/// <summary>
		/// Find a specific type by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheet Find(int id)
		{
			// Returns the first match or null. When ids repeat, the earlier entry wins.
			return this.FirstOrDefault(thisServiceSheet => thisServiceSheet.Id == id);
		}

		public ServiceSheet Find(string name)
		{
			return this.FirstOrDefault(thisServiceSheet => thisServiceSheet.Name == name);
		}

		/// <summary>
		/// Passes null to ServiceSheetEnumerate for the unfiltered list. The overload below passes
		/// a part to narrow it.
		/// </summary>
		public static ServiceSheetList GetAll()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetEnumerate(null);
		}

		public static ServiceSheetList GetAll(Part forPart)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetEnumerate(forPart);
		}

		/// <summary>
		/// Returns completed sheets (ServiceSheetCompletedList), not sheet definitions, selected by
		/// the provider from the part, component and check given.
		/// </summary>
		public static ServiceSheetCompletedList GetCompletedSheets(Part forPart, Component forComponent, CheckName forCheck)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetEnumerateCompleted (forPart, forComponent, forCheck);
		}

		/// <summary>
		/// Create a new list of this type from a DataTable
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static ServiceSheetList FromTable(DataTable table)
		{
			// One ServiceSheet per row via the DataRow constructor. A row that fails to read still
			// adds an object after its message box.
			ServiceSheetList x = new ServiceSheetList();

			foreach (DataRow row in table.Rows)
			{
				x.Add(new ServiceSheet(row));
			}

			return x;
		}
	}

	/// <summary>
	/// Link record joining a service sheet, a part and a check by their ids.
	/// </summary>
	public class ServiceSheetPart
	{
		public int Id { get; set; }
		public int ServiceSheetId { get; set; }
		public int PartId { get; set; }
		public int CheckId { get; set; }

		/// <summary>
		/// Excluded from JSON so only the ids are serialized. Each read runs ServiceSheet.Find
		/// again, so nothing is cached; GetPart and GetCheck below follow the same pattern.
		/// </summary>
		[JsonIgnore]
		public ServiceSheet GetServiceSheet { get { return ServiceSheet.Find(ServiceSheetId); } }

		[JsonIgnore]
		public Part GetPart { get { return Part.Find(PartId); } }

		[JsonIgnore]
		public CheckName GetCheck { get { return CheckName.Find(CheckId); } }

		public ServiceSheetPart()
		{
			Id = 0;
			ServiceSheetId = 0;
			PartId = 0;
			CheckId = 0;
		}

		/// <summary>
		/// Builds the link with an object initializer. Unlike the other row readers here it has no
		/// try/catch, so any exception from the Utility readers reaches the caller.
		/// </summary>
		public static ServiceSheetPart FromData(DataRow row)
		{
			ServiceSheetPart result = new ServiceSheetPart()
			{
				Id = Utility.GetDataColumnValueAsInt(row, "iservicesheetpart_id", 0),
				ServiceSheetId = Utility.GetDataColumnValueAsInt(row, "iservicesheet_id", 0),
				PartId = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0),
				CheckId = Utility.GetDataColumnValueAsInt(row, "ichecknames_id", 0),
			};

			return result;
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ServiceSheetPart(ServiceSheetPart other) : this()
		{
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		private void Clone(ServiceSheetPart other)
		{
			Id = other.Id;
			ServiceSheetId = other.ServiceSheetId;
			PartId = other.PartId;
			CheckId = other.CheckId;
		}
		#region CRUD
		/// <summary>
		/// Add
		/// </summary>
		public void Add()
		{
			// Always inserts and overwrites Id with the provider's result, even when Id is already
			// set. This type has no Update.
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ServiceSheetPartAdd(this);
		}

		/// <summary>
		/// Delete
		/// </summary>
		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetPartDelete(this);
		}

		#endregion

		#region Enumeration

		/// <summary>
		/// Find a specific object by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheetPart FindServiceSheetPart(int id)
		{
			// Uses only the id argument, not this object's fields.
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetPartFind(id);
		}

		#endregion
	}

	/// <summary>
	/// A list of Type X objects, derives from List<X>
	/// </summary>
	public class ServiceSheetPartList : List<ServiceSheetPart>
	{
		public ServiceSheetPartList() { }

		/// <summary>
		/// Find a specific type by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheetPart Find(int id)
		{
			return this.FirstOrDefault(thisServiceSheetPart => thisServiceSheetPart.Id == id);
		}
		/// <summary>
		/// Hands the sheet, part and check filters to the provider unchanged.
		/// </summary>
		public static ServiceSheetPartList GetAll(ServiceSheet forServiceSheet, Part forPart, CheckName forCheck)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetPartEnumerate(forServiceSheet, forPart, forCheck);
		}

		/// <summary>
		/// Create a new list of this type from a DataTable
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static ServiceSheetPartList FromTable(DataTable table)
		{
			ServiceSheetPartList x = new ServiceSheetPartList();

			foreach (DataRow row in table.Rows)
			{
				// One ServiceSheetPart per row through FromData, in table order.
				x.Add(ServiceSheetPart.FromData(row));
			}

			return x;
		}
	}

	/// <summary>
	/// AnswerType is a plain int. Every constructor here starts it at 0, and only the row
	/// constructor reads another value.
	/// </summary>
	public class ServiceSheetQuestion
	{
		public int Id { get; set; }
		public string Category { get; set; }
		public string SubCategory { get; set; }
		public string Text { get; set; }
		public int ServiceSheetId { get; set; }
		public int AnswerType { get; set; }

		public ServiceSheetQuestion()
		{
			Id = 0;

			SubCategory = Text = Category = "";
			ServiceSheetId = 0;
			AnswerType = 0;
		}

		/// <summary>
		/// The sheet must not be null because its Id is read. The new question starts unsaved with
		/// Id 0, so its first Add inserts it.
		/// </summary>
		public ServiceSheetQuestion(ServiceSheet sheet, string category, string subcategory, string text) : this()
		{
			Id = 0;
			Category = category;
			SubCategory = subcategory;
			Text = text;
			ServiceSheetId = sheet.Id;
			AnswerType = 0;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so if a column read throws, fields not yet set
		/// keep their empty-string and zero defaults after the message box.
		/// </summary>
		public ServiceSheetQuestion(DataRow dataRow) : this()
		{
			try
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetquestion_id", 0);
				Category = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetquestion_category");
				SubCategory = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetquestion_subcategory");
				Text = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetquestion_text");
				ServiceSheetId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_id", 0);
				AnswerType = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetquestion_type", 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception occurred creating a ServiceSheetQuestion Object, please check database schema.  The message was " + ex.Message);
			}
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ServiceSheetQuestion(ServiceSheetQuestion other) : this()
		{
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		private void Clone(ServiceSheetQuestion other)
		{
			Id = other.Id;
			Category = other.Category;
			SubCategory = other.SubCategory;
			Text = other.Text;
			ServiceSheetId = other.ServiceSheetId;
			AnswerType = other.AnswerType;
		}

		#region CRUD
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ServiceSheetQuestionAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetQuestionUpdate(this);
		}

		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetQuestionDelete(this);
		}
		#endregion

		#region Enumeration

		/// <summary>
		/// Find a specific object by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheetQuestion FindServiceSheetQuestion(int id)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetQuestionFind(id);
		}

		/// <summary>
		/// Asks the provider whether this question has answers, passing the whole object.
		/// </summary>
		public bool HasAnswers()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetQuestionHasAnswers(this);
		}

		/// <summary>
		/// Makes the same provider call as the instance method FindServiceSheetQuestion, without
		/// needing an instance.
		/// </summary>
		static public ServiceSheetQuestion Find(int id)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetQuestionFind(id);
		}
		#endregion
	}

	/// <summary>
	/// A list of Type X objects, derives from List<X>
	/// </summary>
	public class ServiceSheetQuestionList : List<ServiceSheetQuestion>
	{
		public ServiceSheetQuestionList() : base() { }

		/// <summary>
		/// Find a specific type by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheetQuestion Find(int id)
		{
			return this.FirstOrDefault(thisServiceSheetQuestion => thisServiceSheetQuestion.Id == id);
		}

		public static ServiceSheetQuestionList GetAll(ServiceSheet forSheet)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetQuestionEnumerate(forSheet);
		}

		/// <summary>
		/// Collects distinct, non-empty categories in first-seen order. De-duplication uses
		/// List.Contains, so the cost grows with the square of the count. For example, questions in
		/// "Brakes", "", "Brakes", "Engine" give ["Brakes", "Engine"].
		/// </summary>
		public List<string> Categories()
		{
			List<string> result = new List<string>();

			foreach (ServiceSheetQuestion q in this)
				if (q.Category != "" && !result.Contains(q.Category))
					result.Add(q.Category);

			return result;
		}

		/// <summary>
		/// Uses the same de-duplication, limited to questions whose Category equals forCategory
		/// exactly. Blank subcategories are skipped, so a category whose questions have no
		/// subcategory yields an empty list.
		/// </summary>
		public List<string> SubCategories(string forCategory)
		{
			List<string> result = new List<string>();

			foreach (ServiceSheetQuestion q in this)
			{
				if (q.Category == forCategory && q.SubCategory !="" && !result.Contains(q.SubCategory))
					result.Add(q.SubCategory);
			}

			return result;
		}

		/// <summary>
		/// Matches both values exactly. Passing "" as subcategory returns the questions that
		/// SubCategories leaves out because their subcategory is blank.
		/// </summary>
		public ServiceSheetQuestionList GetQuestions(string category, string subcategory)
		{
			ServiceSheetQuestionList result = new ServiceSheetQuestionList();

			foreach (ServiceSheetQuestion q in this)
			{
				if (q.Category == category && q.SubCategory == subcategory)
					result.Add(q);
			}

			return result;
		}

		/// <summary>
		/// Create a new list of this type from a DataTable
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static ServiceSheetQuestionList FromTable(DataTable table)
		{
			ServiceSheetQuestionList x = new ServiceSheetQuestionList();

			foreach (DataRow row in table.Rows)
			{
				x.Add(new ServiceSheetQuestion(row));
			}

			return x;
		}
	}

	/// <summary>
	/// Keeps its own text copies of the sheet name (ServiceSheetName) and the operation alongside
	/// the sheet, component and history ids.
	/// </summary>
	public class ServiceSheetCompleted
	{
		public int Id { get; set; }
		public int ServiceSheetId { get; set; }
		public int ComponentId { get; set; }
		public int ComponentHistoryId { get; set; }
		public string ServiceSheetName { get; set; }
		public string Operation { get; set; }
		public string Notes { get; set; }
		public string ByName { get; set; }
		public DateTime Date { get; set; }

		private ServiceSheetAnswerList _answers;
		
		/// <summary>
		/// Cache behind GetComponent. Clone does not copy it, so a copy loads the component again
		/// on first use.
		/// </summary>
		private Component _component;

		[JsonIgnore]
		public ServiceSheet ServiceSheet { get { return ServiceSheet.Find(ServiceSheetId); } }

		[JsonIgnore]
		public ServiceSheetAnswerList Answers
		{
			// Runs ServiceSheetAnswerList.GetAll for this record on every read, so each access
			// reflects the stored answers at that moment.
			get { return ServiceSheetAnswerList.GetAll(this); }

			set { _answers = value; }
		}

		[JsonIgnore]
		public Component GetComponent
		{
			get
			{
				// Loads on first access and then returns the cached object, which is not refreshed
				// if ComponentId changes later. A null result leaves the cache empty, so the next
				// read queries again.
				return _component ?? (_component = Component.Find(ComponentId, false));
			}
		}
		public ServiceSheetCompleted()
		{
			Id = 0;
			ServiceSheetId = 0;
			ComponentId = 0;
			ComponentHistoryId = 0;
			Notes = "";
			ByName = "";
			ServiceSheetName = "";
			Operation = "";
			// Defaults to the local time of construction. The row and detailed constructors then
			// overwrite it.
			Date = DateTime.Now;
		}

		/// <summary>
		/// Both sheet and component are dereferenced, so neither may be null. ByName takes the
		/// logged-in department's name, or "External" when none is logged in, and ServiceSheetName
		/// copies the sheet's name as it is now.
		/// </summary>
		public ServiceSheetCompleted(ServiceSheet sheet, 
									 Component component,
									 int componentHistoryId,
									 DateTime date,
									 string operation,
									 string notes)
			: this()
		{
			Id = 0;
			ServiceSheetId = sheet.Id;
			ComponentId = component.Id;
			ComponentHistoryId = componentHistoryId;
			Notes = notes;
			ByName = GlobalSettings.Instance.LoggedInDepartment?.Name ?? "External";
			Date = date;
			ServiceSheetName = sheet.Name;
			Operation = operation;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so a failing column read leaves the remaining
		/// fields at their defaults, including Date set to the current time.
		/// </summary>
		public ServiceSheetCompleted(DataRow dataRow) : this()
		{
			try
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetcompleted_id", 0);
				ServiceSheetId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_id", 0);
				ComponentId = Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0);
				ComponentHistoryId = Utility.GetDataColumnValueAsInt(dataRow, "icomponenthistory_id", 0);
				Notes = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetcompleted_notes");
				ByName = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetcompleted_byname");
				ServiceSheetName = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetcompleted_sheetname");
				Operation = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetcompleted_checkname");
				Date = Utility.GetDataColumnValueAsDate(dataRow, "iservicesheetcompleted_date");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception occurred creating a ServiceSheetCompleted Object, please check database schema.  The message was " + ex.Message);
			}
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ServiceSheetCompleted(ServiceSheetCompleted other) : this()
		{
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		private void Clone(ServiceSheetCompleted other)
		{
			// Copies the nine persisted properties only. The new object's _component and _answers
			// fields stay unset.
			Id = other.Id;
			ServiceSheetId = other.ServiceSheetId;
			ComponentId = other.ComponentId;
			ComponentHistoryId = other.ComponentHistoryId;
			Notes = other.Notes;
			ByName = other.ByName;
			Date = other.Date;
			ServiceSheetName = other.ServiceSheetName;
			Operation = other.Operation;
		}

		#region CRUD
		/// <summary>
		/// Id 0 inserts and stores the provider's id. Otherwise it goes to Update, which redirects
		/// back only when Id is 0.
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ServiceSheetCompletedAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetCompletedUpdate(this);
		}

		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetCompletedDelete(this);
		}
		#endregion

		#region Enumeration

		/// <summary>
		/// Find a specific object by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		static public ServiceSheetCompleted FindServiceSheetCompleted(int id)
		{
			// Static, unlike the instance methods FindServiceSheetPart and
			// FindServiceSheetQuestion. Looks the record up by its own id.
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetCompletedFind(id);
		}

		/// <summary>
		/// Find a ServiceSheetCompleted linked to a ComponentHistory
		/// </summary>
		/// <param name="forComponentHistory"></param>
		/// <returns></returns>
		static public ServiceSheetCompleted Find(ComponentHistory forComponentHistory)
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			return provider.ServiceSheetCompletedFind(forComponentHistory);
		}
		#endregion
	}

	/// <summary>
	/// A list of Type X objects, derives from List<X>
	/// </summary>
	public class ServiceSheetCompletedList : List<ServiceSheetCompleted>
	{
		public ServiceSheetCompletedList() : base() { }

		/// <summary>
		/// Find a specific type by Id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ServiceSheetCompleted Find(int id)
		{
			return this.FirstOrDefault(thisServiceSheetCompleted => thisServiceSheetCompleted.Id == id);
		}

		/// <summary>
		/// Create a new list of this type from a DataTable
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static ServiceSheetCompletedList FromTable(DataTable table)
		{
			ServiceSheetCompletedList x = new ServiceSheetCompletedList();

			foreach (DataRow row in table.Rows)
			{
				// A row that fails to read still yields an object, with defaults for the fields it
				// did not reach.
				x.Add(new ServiceSheetCompleted(row));
			}

			return x;
		}
	}

	/// <summary>
	/// One answer to one question within one completed sheet, linked by ids.
	/// </summary>
	public class ServiceSheetAnswer
	{
		public int Id { get; set; }
		public int ServiceSheetCompletedId { get; set; }
		public int ServiceSheetQuestionId { get; set; }
		public string Answer { get; set; }
		public string Notes { get; set; }

		/// <summary>
		/// Runs ServiceSheetQuestion.Find on every read. It has no JsonIgnore attribute, so
		/// Newtonsoft.Json serialization of an answer includes it and triggers that query.
		/// </summary>
		public ServiceSheetQuestion Question
		{ 
			get 
			{ 
				return ServiceSheetQuestion.Find(ServiceSheetQuestionId); 
			}
		}

		public ServiceSheetAnswer()
		{
			Id = 0;
			ServiceSheetQuestionId = 0;
			ServiceSheetCompletedId = 0;
			Answer = "";
			Notes = "";
		}

		/// <summary>
		/// A null completion or question leaves the matching id at 0. The ids are copied now, so a
		/// completion saved later does not update this answer's ServiceSheetCompletedId.
		/// </summary>
		public ServiceSheetAnswer(ServiceSheetCompleted servicesheetCompleted, ServiceSheetQuestion question, string answer, string notes) : this()
		{
			Id = 0;
			ServiceSheetCompletedId = servicesheetCompleted?.Id ?? 0;
			ServiceSheetQuestionId = question?.Id ?? 0;
			Answer = answer;
			Notes = notes;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so on a failing column read the remaining
		/// fields keep their empty-string and zero defaults.
		/// </summary>
		public ServiceSheetAnswer(DataRow dataRow) : this()
		{
			try
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetanswer_id", 0);
				ServiceSheetCompletedId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetcompleted_id", 0);
				ServiceSheetQuestionId = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheetquestion_id", 0);
				Answer = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetanswer_answer");
				Notes = Utility.GetDataColumnValueAsString(dataRow, "iservicesheetanswer_notes");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception occurred creating a ServiceSheetAnswer Object, please check database schema.  The message was " + ex.Message);
			}
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other"></param>
		public ServiceSheetAnswer(ServiceSheetAnswer other) : this()
		{
			Clone(other);
		}

		/// <summary>
		/// Performs shallow-copying of properties of another object of the same type
		/// </summary>
		/// <param name="other"></param>
		private void Clone(ServiceSheetAnswer other)
		{
			// Copies the five persisted properties. Question is not stored and resolves again from
			// ServiceSheetQuestionId.
			Id = other.Id;
			ServiceSheetCompletedId = other.ServiceSheetCompletedId;
			ServiceSheetQuestionId = other.ServiceSheetQuestionId;
			Answer = other.Answer;
			Notes = other.Notes;
		}
		#region CRUD
		/// <summary>
		/// Add
		/// </summary>
		public void Add()
		{
			// Id 0 inserts and stores the provider's id. Otherwise it goes to Update, which
			// redirects back only when Id is 0, so the pair cannot loop.
			if (Id != 0)
			{
				Update();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			Id = provider.ServiceSheetAnswerAdd(this);
		}

		/// <summary>
		/// Update
		/// </summary>
		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetAnswerUpdate(this);
		}

		/// <summary>
		/// Delete
		/// </summary>
		public void Delete()
		{
			LifeCheckDataProvider provider = new LifeCheckDataProvider();

			provider.ServiceSheetAnswerDelete(this);
		}

		#endregion
	}

}
