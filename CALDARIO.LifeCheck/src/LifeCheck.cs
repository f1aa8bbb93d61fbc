/*
 * Maps database rows into in-memory records and persists them for seven kinds of data: component
 * statuses, service sheets, links between a sheet and a part and check, sheet questions, completed
 * sheets, their answers, and supplier types. Each record type has a List subclass that adds Find
 * lookups and a FromTable builder that turns every DataRow into one record. Every persistence call
 * creates a fresh LifeCheckDataAccess and passes the record to it. An Id of 0 marks a record that
 * has not been saved yet, so Add and Update redirect to each other based on that value. Component
 * status lookups read the list cached in GlobalSettings, and each status write refreshes that
 * cache; the other types query the data layer on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.Common;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A component status record with its display settings and option flags. Lookups by id or name
    /// go through the shared GlobalSettings cache rather than the database.
    /// </summary>
    public class ComponentStatus
    {
        /// <summary>
        /// Built-in status names. Every comparison against them in this file is an exact,
        /// case-sensitive string match, so a stored name that differs only in case or spacing is
        /// not treated as built-in.
        /// </summary>
        public const string CsActive = "Active";
        public const string CsAccident = "Accident Damaged";
        public const string CsFailed = "FAILED";
        public const string CsRetired = "Retired";
        public const string CsToService = "To Service";
        public const string CsOutToService = "Out to Service";
        public const string CsTestOnly = "Test ONLY";

        /// <summary>
        /// Holds the same seven names as the constants above. GetCustom does not read this array;
        /// it repeats the seven comparisons itself, so adding or removing a protected name must be
        /// done in both places.
        /// </summary>
        public static string[] ProtectedStatuses =
        {
            CsActive,
            CsAccident,
            CsFailed,
            CsRetired,
            CsToService,
            CsOutToService,
            CsTestOnly
        };

        /// <summary>
        /// The one flag value here is 1, the same bit that RequiresNote reads and writes in
        /// Options.
        /// </summary>
        public enum statusoption
        {
            requirenote = 0x00000001
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string DisplayColor { get; set; }
        public bool StrikeOut { get; set; }
        public int AllowedOnChassisAction { get; set; }
        /// <summary>
        /// A bit field. Only bit 0x1 is interpreted in this file, through RequiresNote; any other
        /// bits loaded from the database are kept as they are.
        /// </summary>
        public int Options { get; set; }

        /// <summary>
        /// Reads or changes only bit 0x1 and leaves the other bits alone. For example, Options = 6
        /// with RequiresNote set to true becomes 7, and setting it back to false turns 7 into 6
        /// again.
        /// </summary>
        public bool RequiresNote
        {
            get => ((Options & 0x00000001) != 0);
            set
            {
                if (value)
                {
                    Options |= 0x00000001;
                }
                else
                {
                    Options &= (~0x00000001);
                }
            }
        }

        /// <summary>
        /// Defaults for a new, unsaved status: Id 0, empty name, white display colour and no
        /// options set.
        /// </summary>
        public ComponentStatus()
        {
            Id = 0;
            Name = "";
            DisplayColor = "#FFFFFF";
            StrikeOut = false;
            AllowedOnChassisAction = 0;
            Options = 0;
        }

        public ComponentStatus(string name) : this()
        {
            Id = 0;
            Name = name;
        }

        /// <summary>
        /// If reading a column throws, the error is shown in a message box and swallowed. The
        /// caller still gets an object in which the fields read before the failure are set and the
        /// remaining fields keep the defaults from this().
        /// </summary>
        public ComponentStatus(DataRow dataRow) : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_name");
                DisplayColor = Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_color");
                StrikeOut = Utility.GetDataColumnValueAsBool(dataRow, "icomponentstatus_strikeout", false);
                AllowedOnChassisAction = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_chassisaction", 0);
                Options = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_options", 0);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occured creating a ComponentStatus Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        /// <summary>
        /// Runs the default constructor first and then overwrites every field from the other
        /// status.
        /// </summary>
        public ComponentStatus(ComponentStatus other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Public, unlike the Clone methods of the other types here, so an existing instance can be
        /// overwritten with another status's values. All six fields are copied.
        /// </summary>
        public void Clone(ComponentStatus other)
        {
            Id = other.Id;
            Name = other.Name;
            DisplayColor = other.DisplayColor;
            StrikeOut = other.StrikeOut;
            AllowedOnChassisAction = other.AllowedOnChassisAction;
            Options = other.Options;
        }

        /// <summary>
        /// An Id of 0 means not yet stored. For any other Id this becomes an update. The new Id
        /// comes back from the data layer and replaces 0.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            Id = lcda.ComponentStatusAdd(this);

            // Reloads the shared status list so that Find and GetAll pick up the new row. Without
            // this, the cache would not contain the new row.
            GlobalSettings.Instance.RefreshComponentStatus();
        }

        /// <summary>
        /// The mirror of Add. Neither method loops, because each one redirects only when its own Id
        /// test fails.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.ComponentStatusUpdate(this);

            GlobalSettings.Instance.RefreshComponentStatus();
        }

        /// <summary>
        /// The cache is refreshed afterwards. Id is not reset, so this object still holds the
        /// deleted row's id.
        /// </summary>
        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ComponentStatusDelete(this);

            GlobalSettings.Instance.RefreshComponentStatus();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Searches the cached list and returns null when nothing matches. It does not query the
        /// database.
        /// </summary>
        public static ComponentStatus Find(int id)
        {
            return GlobalSettings.Instance.ComponentStatuses.Find(id);
        }

        public static ComponentStatus Find(string name)
        {
            return GlobalSettings.Instance.ComponentStatuses.Find(name);
        }

        /// <summary>
        /// Sets the same columns as the DataRow constructor, but has no try/catch, so a schema
        /// error reaches the caller instead of a message box. FromTable builds its list through
        /// this method.
        /// </summary>
        public static ComponentStatus FromData(DataRow dataRow)
        {
            return new ComponentStatus
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_name"),
                DisplayColor = Utility.GetDataColumnValueAsString(dataRow, "icomponentstatus_color"),
                StrikeOut = Utility.GetDataColumnValueAsBool(dataRow, "icomponentstatus_strikeout", false),
                AllowedOnChassisAction = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_chassisaction", 0),
                Options = Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_options", 0)
            };
        }
    }

    /// <summary>
    /// A list of statuses with lookups. Find returns the first match, so with duplicate ids or
    /// names the earliest entry wins.
    /// </summary>
    public class ComponentStatusList : List<ComponentStatus>
    {
        public ComponentStatusList() : base()
        {

        }

        public ComponentStatus Find(int id)
        {
            return this.FirstOrDefault(cs => cs.Id == id);
        }

        public ComponentStatus Find(string name)
        {
            return this.FirstOrDefault(cs => cs.Name == name);
        }

        /// <summary>
        /// Returns the cached list object itself, not a copy. Changing the returned list changes
        /// what every other caller of GetAll and Find sees.
        /// </summary>
        public static ComponentStatusList GetAll()
        {
            return GlobalSettings.Instance.ComponentStatuses;
        }

        /// <summary>
        /// Builds a new list that keeps the cached order and leaves out any status whose name
        /// exactly matches one of the seven built-in names. For example, a cache holding Active,
        /// Pending and Retired yields only Pending.
        /// </summary>
        public static ComponentStatusList GetCustom()
        {
            var list = new ComponentStatusList();
            foreach (var cs in GlobalSettings.Instance.ComponentStatuses)
            {
                if (cs.Name != ComponentStatus.CsAccident &&
                    cs.Name != ComponentStatus.CsActive &&
                    cs.Name != ComponentStatus.CsFailed &&
                    cs.Name != ComponentStatus.CsOutToService &&
                    cs.Name != ComponentStatus.CsRetired &&
                    cs.Name != ComponentStatus.CsTestOnly &&
                    cs.Name != ComponentStatus.CsToService)
                {
                    list.Add(cs);
                }
            }

            return list;
        }

        public static ComponentStatusList FromTable(DataTable table)
        {
            var list = new ComponentStatusList();

            foreach (DataRow row in table.Rows)
            {
                list.Add(ComponentStatus.FromData(row));
            }

            return list;
        }
    }

    /// <summary>
    /// A named service sheet. It keeps no cache: every lookup and write goes straight to a new data
    /// access object.
    /// </summary>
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
        /// Unlike the other DataRow constructors, this one does not call this(). If reading fails
        /// before Name is assigned, Name stays null rather than empty, and the error is only shown
        /// in a message box.
        /// </summary>
        public ServiceSheet(DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "iservicesheet_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "iservicesheet_name");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occured creating a ServiceSheet Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        /// <summary>
        /// Copies both fields from the other sheet without running the default constructor.
        /// </summary>
        public ServiceSheet(ServiceSheet other)
        {
            Clone(other);
        }

        private void Clone(ServiceSheet other)
        {
            Id = other.Id;
            Name = other.Name;
        }

        /// <summary>
        /// Id 0 means unsaved. Otherwise this becomes an update. The id returned by the data layer
        /// replaces 0.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            Id = lcda.ServiceSheetAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetUpdate(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetDelete(this);
        }

        /// <summary>
        /// Hands this sheet, the part and the check to the data layer. Nothing on this object
        /// changes, so the sheet should already have a real Id.
        /// </summary>
        public void AssignForPartAndCheck(Part part, CheckName check)
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetAssignForPartAndCheck(this, part, check);
        }

        /// <summary>
        /// Queries the data layer on every call. ServiceSheetPart.GetServiceSheet uses this, so
        /// each read of that property is a separate query.
        /// </summary>
        public static ServiceSheet Find(int id)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetFind(id);
        }

        /// <summary>
        /// Asks the data layer for the categories. ServiceSheetQuestionList.Categories works out
        /// the same kind of list in memory from questions that are already loaded.
        /// </summary>
        public List<string> Categories()
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetCategories(this);
        }

        public List<string> SubCategories(string category)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetSubCategories(this, category);
        }

        public static ServiceSheet FindByName(string name)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetFindByName(name);
        }
    }

    /// <summary>
    /// A list of sheets. Find returns the first match by id or by exact name, or null.
    /// </summary>
    public class ServiceSheetList : List<ServiceSheet>
    {
        public ServiceSheetList()
        {

        }

        public ServiceSheet Find(int id)
        {
            return this.FirstOrDefault(thisServiceSheet => thisServiceSheet.Id == id);
        }

        public ServiceSheet Find(string name)
        {
            return this.FirstOrDefault(thisServiceSheet => thisServiceSheet.Name == name);
        }

        /// <summary>
        /// Both GetAll overloads make the same data-access call. This one passes null for the part
        /// and the other passes the given part.
        /// </summary>
        public static ServiceSheetList GetAll()
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetEnumerate(null);
        }

        public static ServiceSheetList GetAll(Part forPart)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetEnumerate(forPart);
        }

        /// <summary>
        /// Returns completed sheets filtered by part, component and check. The result type is
        /// ServiceSheetCompletedList, not this class.
        /// </summary>
        public static ServiceSheetCompletedList GetCompletedSheets(Part forPart, Component forComponent, CheckName forCheck)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetEnumerateCompleted(forPart, forComponent, forCheck);
        }

        /// <summary>
        /// Uses the DataRow constructor, so a row that fails to read still adds a sheet, after the
        /// message box has been shown.
        /// </summary>
        public static ServiceSheetList FromTable(DataTable table)
        {
            var sheetList = new ServiceSheetList();

            foreach (DataRow row in table.Rows)
            {
                sheetList.Add(new ServiceSheet(row));
            }

            return sheetList;
        }

    }

    /// <summary>
    /// A link row that ties one sheet to one part and one check, stored as three foreign ids.
    /// </summary>
    public class ServiceSheetPart
    {
        public int Id { get;set; }
        public int ServiceSheetId { get; set; }
        public int PartId { get; set; }
        public int CheckId { get; set; }
        /// <summary>
        /// Each of these three properties runs a fresh lookup whenever it is read. JsonIgnore keeps
        /// them out of Json.NET output, so serialising this object writes only the ids.
        /// </summary>
        [JsonIgnore]
        public ServiceSheet GetServiceSheet => ServiceSheet.Find(ServiceSheetId);

        [JsonIgnore]
        public Part GetPart => Part.Find(PartId);

        [JsonIgnore]
        public CheckName GetCheck => CheckName.Find(CheckId);

        public ServiceSheetPart()
        {
            Id = 0;
            ServiceSheetId = 0;
            PartId = 0;
            CheckId = 0;
        }

        /// <summary>
        /// Reads the four id columns with 0 as the fallback. There is no try/catch, so reading
        /// errors reach the caller.
        /// </summary>
        public static ServiceSheetPart FromData(DataRow row)
        {
            return new ServiceSheetPart
            {
                Id = Utility.GetDataColumnValueAsInt(row, "iservicesheetpart_id", 0),
                ServiceSheetId = Utility.GetDataColumnValueAsInt(row, "iservicesheet_id", 0),
                PartId = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0),
                CheckId = Utility.GetDataColumnValueAsInt(row, "ichecknames_id", 0)
            };
        }

        public ServiceSheetPart(ServiceSheetPart other) : this()
        {
            Clone(other);
        }

        private void Clone(ServiceSheetPart other)
        {
            Id = other.Id;
            ServiceSheetId = other.ServiceSheetId;
            PartId = other.PartId;
            CheckId = other.CheckId;
        }

        /// <summary>
        /// Unlike the other Add methods, this one does not check Id first. Every call goes to
        /// ServiceSheetPartAdd and overwrites Id with the value it returns. There is no Update for
        /// this type.
        /// </summary>
        public void Add()
        {
            var lcda = new LifeCheckDataAccess();
            Id = lcda.ServiceSheetPartAdd(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetPartDelete(this);
        }

        /// <summary>
        /// An instance method that does not use the instance. It looks up the given id through the
        /// data layer.
        /// </summary>
        public ServiceSheetPart FindServiceSheetPart(int id)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetPartFind(id);
        }
    }

    public class ServiceSheetPartList : List<ServiceSheetPart>
    {
        public ServiceSheetPartList()
        { }

        public ServiceSheetPart Find(int id)
        {
            return this.FirstOrDefault(thisServiceSheetPart => thisServiceSheetPart.Id == id);
        }

        /// <summary>
        /// Passes all three filters unchanged to the data layer.
        /// </summary>
        public static ServiceSheetPartList GetAll(ServiceSheet forServiceSheet, Part forPart, CheckName forCheck)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetPartEnumerate(forServiceSheet, forPart, forCheck);
        }

        /// <summary>
        /// Builds the list through FromData, so a bad row throws instead of being skipped.
        /// </summary>
        public static ServiceSheetPartList FromTable(DataTable table)
        {
            var spList = new ServiceSheetPartList();

            foreach (DataRow row in table.Rows)
            {
                spList.Add(ServiceSheetPart.FromData(row));
            }

            return spList;
        }
    }

    /// <summary>
    /// One question on a service sheet, grouped by category and subcategory. An empty string means
    /// no category or no subcategory.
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
            Category = SubCategory = Text = "";
            ServiceSheetId = 0;
            AnswerType = 0;
        }

        /// <summary>
        /// Copies sheet.Id when the question is created, so the sheet must not be null. If the
        /// sheet has not been saved, the question gets ServiceSheetId 0.
        /// </summary>
        public ServiceSheetQuestion(
            ServiceSheet sheet,
            string category,
            string subcategory,
            string text
        )
        {
            Id = 0;
            Category = category;
            SubCategory = subcategory;
            Text = text;
            ServiceSheetId = sheet.Id;
            AnswerType = 0;
        }

        /// <summary>
        /// Runs this() first, so a failed read leaves empty strings and zeros in the fields that
        /// were not reached, and reports the error in a message box.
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
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occured creating a ServiceSheetQuestion Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        public ServiceSheetQuestion(ServiceSheetQuestion other) : this()
        {
            Clone(other);
        }

        private void Clone(ServiceSheetQuestion other)
        {
            Id = other.Id;
            Category = other.Category;
            SubCategory = other.SubCategory;
            Text = other.Text;
            ServiceSheetId = other.ServiceSheetId;
            AnswerType = other.AnswerType;
        }

        /// <summary>
        /// Same Id-0 rule as the other records: 0 inserts and stores the new id, and any other
        /// value updates.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            Id = lcda.ServiceSheetQuestionAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetQuestionUpdate(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetQuestionDelete(this);
        }

        /// <summary>
        /// Does the same lookup as the static Find below. It does not use the instance it is called
        /// on.
        /// </summary>
        public ServiceSheetQuestion FindServiceSheetQuestion(int id)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetQuestionFind(id);
        }

        /// <summary>
        /// Asks the data layer about this question's Id. The result is not cached.
        /// </summary>
        public bool HasAnswers()
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetQuestionHasAnswers(this);
        }

        public static ServiceSheetQuestion Find(int id)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetQuestionFind(id);
        }
    }

    /// <summary>
    /// An in-memory list of questions. The grouping methods below look only at the loaded items and
    /// never query the database.
    /// </summary>
    public class ServiceSheetQuestionList : List<ServiceSheetQuestion>
    {
        public ServiceSheetQuestionList()
        {
        }

        public ServiceSheetQuestion Find(int id)
        {
            return this.FirstOrDefault(thisServiceSheetQuestion => thisServiceSheetQuestion.Id == id);
        }

        public static ServiceSheetQuestionList GetAll(ServiceSheet forSheet)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetQuestionEnumerate(forSheet);
        }

        /// <summary>
        /// Returns the distinct non-empty categories in the order they first appear. For example,
        /// questions with categories "Brakes", "", "Tyres" and "Brakes" give ["Brakes", "Tyres"].
        /// </summary>
        public List<string> Categories()
        {
            var categories = new List<string>();

            foreach (var question in this)
            {
                if (question.Category != "" && !categories.Contains(question.Category))
                {
                    categories.Add(question.Category);
                }
            }

            return categories;
        }

        /// <summary>
        /// Looks only at questions in forCategory and returns their distinct non-empty
        /// subcategories in the order they first appear. A category that no question uses gives an
        /// empty list.
        /// </summary>
        public List<string> SubCategories(string forCategory)
        {
            var subCategories = new List<string>();

            foreach (var question in this)
            {
                if (question.Category == forCategory && question.SubCategory != "" &&
                    !subCategories.Contains(question.SubCategory))
                {
                    subCategories.Add(question.SubCategory);
                }
            }

            return subCategories;
        }

        /// <summary>
        /// Both values must match exactly. Passing "" as the subcategory picks the questions that
        /// have no subcategory in that category.
        /// </summary>
        public ServiceSheetQuestionList GetQuestions(string category, string subcategory)
        {
            var list = new ServiceSheetQuestionList();

            foreach (var question in this)
            {
                if (question.Category == category && question.SubCategory == subcategory)
                {
                    list.Add(question);
                }
            }

            return list;
        }

        /// <summary>
        /// Rows that fail to read still produce a question, after the message box has been shown.
        /// </summary>
        public static ServiceSheetQuestionList FromTable(DataTable table)
        {
            var list = new ServiceSheetQuestionList();

            foreach (DataRow row in table.Rows)
            {
                list.Add(new ServiceSheetQuestion(row));
            }

            return list;
        }

    }

    /// <summary>
    /// A record of one filled-in service sheet for a component and a history entry. The sheet name
    /// and operation are stored as plain text, separate from the sheet row.
    /// </summary>
    public class ServiceSheetCompleted
    {
        public int Id { get; set; }
        public int ServiceSheetId { get; set; }
        public int ComponentId { get; set; }
        public int ComponentHistoryId { get; set; }
        /// <summary>
        /// Both are copied when the record is created, so they keep the values from that moment
        /// even if the sheet is renamed later. Operation is read from the checkname column.
        /// </summary>
        public string ServiceSheetName { get; set; }
        public string Operation { get; set; }

        public string Notes { get; set; }
        public string ByName { get; set; }
        public DateTime Date { get; set; }

        [JsonIgnore]
        public ServiceSheet ServiceSheet => ServiceSheet.Find(ServiceSheetId);

        private ServiceSheetAnswerList _answers;

        /// <summary>
        /// Every read queries the data layer again for this record's answers, so repeated reads are
        /// separate queries. The setter does not affect what the getter returns.
        /// </summary>
        [JsonIgnore]
        public ServiceSheetAnswerList Answers
        {
            get => ServiceSheetAnswerList.GetAll(this);
            set => _answers = value;
        }

        /// <summary>
        /// Holds the component found by GetComponent.
        /// </summary>
        private Component _component;

        [JsonIgnore]
        public Component GetComponent
        {
            get
            {
                if (_component == null)
                {
                    _component = Component.Find(ComponentId);
                }
                
                return _component;
            }
        }

        /// <summary>
        /// Date defaults to the current local time.
        /// </summary>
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
            Date = DateTime.Now;
        }

        /// <summary>
        /// Takes the ids and the sheet name from sheet and component, so both must be non-null.
        /// </summary>
        public ServiceSheetCompleted(
            ServiceSheet sheet,
            Component component,
            int componentHistoryId,
            DateTime date,
            string operation,
            string notes
        )
        {
            Id = 0;
            ServiceSheetId = sheet.Id;
            ComponentId = component.Id;
            ComponentHistoryId = componentHistoryId;
            Notes = notes;
            // Uses the logged-in department's name. If there is no department, or its name is
            // null, "External" is stored instead.
            ByName = GlobalSettings.Instance.LoggedInDepartment?.Name ?? "External";
            Date = date;
            ServiceSheetName = sheet.Name;
            Operation = operation;
        }

        /// <summary>
        /// Runs this() first, so fields that were not reached keep their defaults, and a read error
        /// is only shown in a message box.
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
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occured creating a ServiceSheetCompleted Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        /// <summary>
        /// Copies the stored fields only. The stored component is not copied, so the copy looks up
        /// its component again on first use.
        /// </summary>
        public ServiceSheetCompleted(ServiceSheetCompleted other) : this()
        {
            Clone(other);
        }

        private void Clone(ServiceSheetCompleted other)
        {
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

        /// <summary>
        /// Id 0 inserts and stores the returned id. Any other value updates.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            Id = lcda.ServiceSheetCompletedAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetCompletedUpdate(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetCompletedDelete(this);
        }

        /// <summary>
        /// Both finders query the data layer: one by the record's own id, one by a component
        /// history entry.
        /// </summary>
        public static ServiceSheetCompleted FindServiceSheetCompleted(int id)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetCompletedFind(id);
        }

        public static ServiceSheetCompleted Find(ComponentHistory forComponentHistory)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetCompletedFind(forComponentHistory);
        }
    }

    /// <summary>
    /// A list of completed sheets. Find returns the first one with the given id, or null.
    /// </summary>
    public class ServiceSheetCompletedList : List<ServiceSheetCompleted>
    {
        public ServiceSheetCompletedList()
        {
        }

        public ServiceSheetCompleted Find(int id)
        {
            return this.FirstOrDefault(thisServiceSheetCompleted => thisServiceSheetCompleted.Id == id);
        }

        public static ServiceSheetCompletedList FromTable(DataTable table)
        {
            var list = new ServiceSheetCompletedList();

            foreach (DataRow row in table.Rows)
            {
                list.Add(new ServiceSheetCompleted(row));
            }

            return list;
        }
    }

    /// <summary>
    /// One answer to one question within a completed sheet, linked by the two ids.
    /// </summary>
    public class ServiceSheetAnswer
    {
        public int Id { get; set; }
        public int ServiceSheetCompletedId { get; set; }
        public int ServiceSheetQuestionId { get; set; }
        public string Answer { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Looks the question up on every read, with a new query each time.
        /// </summary>
        public ServiceSheetQuestion Question => ServiceSheetQuestion.Find(ServiceSheetQuestionId);

        public ServiceSheetAnswer()
        {
            Id = 0;
            ServiceSheetQuestionId = 0;
            ServiceSheetCompletedId = 0;
            Answer = "";
            Notes = "";
        }

        /// <summary>
        /// A null completed sheet or a null question is stored as id 0 instead of throwing.
        /// </summary>
        public ServiceSheetAnswer(
            ServiceSheetCompleted servicesheetCompleted,
            ServiceSheetQuestion question,
            string answer,
            string notes
        )
        {
            Id = 0;
            ServiceSheetCompletedId = servicesheetCompleted?.Id ?? 0;
            ServiceSheetQuestionId = question?.Id ?? 0;
            Answer = answer;
            Notes = notes;
        }

        /// <summary>
        /// Fields not reached because of a read error keep the defaults from this().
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
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occured creating a ServiceSheetAnswer Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        public ServiceSheetAnswer(ServiceSheetAnswer other) : this()
        {
            Clone(other);
        }

        private void Clone(ServiceSheetAnswer other)
        {
            Id = other.Id;
            ServiceSheetCompletedId = other.ServiceSheetCompletedId;
            ServiceSheetQuestionId = other.ServiceSheetQuestionId;
            Answer = other.Answer;
            Notes = other.Notes;
        }

        /// <summary>
        /// Same Add/Update redirect on Id 0 as the other records.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            Id = lcda.ServiceSheetAnswerAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetAnswerUpdate(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.ServiceSheetAnswerDelete(this);
        }
    }

    /// <summary>
    /// A list of answers with lookups by answer id or by question.
    /// </summary>
    public class ServiceSheetAnswerList : List<ServiceSheetAnswer>
    {
        public ServiceSheetAnswerList()
        {
        }

        public ServiceSheetAnswer Find(int id)
        {
            return this.FirstOrDefault(thisServiceSheetAnswer => thisServiceSheetAnswer.Id == id);
        }

        /// <summary>
        /// Matches on the question's Id. The first answer wins if the same question was answered
        /// twice. A null question throws once the list has any items.
        /// </summary>
        public ServiceSheetAnswer Find(ServiceSheetQuestion question)
        {
            return this.FirstOrDefault(thisServiceSheetAnswer => thisServiceSheetAnswer.ServiceSheetQuestionId == question.Id);
        }

        /// <summary>
        /// Two overloads: one gets answers for a component history entry, the other for a completed
        /// sheet. Both query the data layer.
        /// </summary>
        public static ServiceSheetAnswerList GetAll(ComponentHistory componentHistory)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetAnswerEnumerate(componentHistory);
        }

        public static ServiceSheetAnswerList GetAll(ServiceSheetCompleted serviceSheetCompleted)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.ServiceSheetAnswerEnumerate(serviceSheetCompleted);
        }

        public static ServiceSheetAnswerList FromTable(DataTable table)
        {
            var list = new ServiceSheetAnswerList();

            foreach (DataRow row in table.Rows)
            {
                list.Add(new ServiceSheetAnswer(row));
            }

            return list;
        }
    }

    /// <summary>
    /// A supplier type with an id and a name, kept in backing fields.
    /// </summary>
    [Serializable]
    public class SupplierType
    {
        int _id;
        string _name;

        public int ID
        {
            get => _id;
            set => _id = value;
        }
        public string Name
        {
            get => _name;
            // Trims the name on assignment, so assigning null throws. The constructors write _name
            // directly and skip this trim.
            set => _name = value.Trim();
        }

        public SupplierType()
        {
            _id = 0;
            _name = "";
        }

        /// <summary>
        /// Unlike the other DataRow constructors, this one throws instead of showing a message box.
        /// It wraps only the original message, not the original exception.
        /// </summary>
        public SupplierType(DataRow row) : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "isuppliertype_id", 0);
                _name = Utility.GetDataColumnValueAsString(row, "isuppliertype_name");
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Exception occured creating a SupplierType Object, please check database schema.  The message was " +
                                ex.Message);
            }
        }

        /// <summary>
        /// Does not call this(). _id stays at the int default of 0, and the name is stored without
        /// trimming.
        /// </summary>
        public SupplierType(string name)
        {
            _name = name;
        }

        /// <summary>
        /// An id of 0 gives an empty, unsaved type. Any other id loads the row and copies its name,
        /// keeping the id that was requested.
        /// </summary>
        public SupplierType(int id) : this()
        {
            if (id != 0)
            {
                var lcda = new LifeCheckDataAccess();
                var supplierType = lcda.GetSupplierType(id);
                _id = id;
                _name = supplierType.Name;
            }
        }

        public SupplierType(SupplierType other) : this()
        {
            _id = other.ID;
            _name = other.Name;
        }

        /// <summary>
        /// Static and driven only by the id, so it can be checked without loading the type.
        /// </summary>
        public static bool InUse(int supplierTypeID)
        {
            var lcda = new LifeCheckDataAccess();
            return lcda.SupplierTypeInUse(supplierTypeID);
        }

        /// <summary>
        /// Same rule as the other records: an _id of 0 inserts and stores the returned id, and any
        /// other value updates.
        /// </summary>
        public void Add()
        {
            if (_id != 0)
            {
                Update();
                return;
            }
            var lcda = new LifeCheckDataAccess();
            _id = lcda.SupplierTypeAdd(this);
        }

        public void Update()
        {
            if (_id == 0)
            {
                Add();
                return;
            }

            var lcda = new LifeCheckDataAccess();
            lcda.SupplierTypeUpdate(this);
        }

        public void Delete()
        {
            var lcda = new LifeCheckDataAccess();
            lcda.SupplierTypeDelete(this);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A list of supplier types that rejects duplicate ids when items are added through its own Add
    /// method.
    /// </summary>
    public class SupplierTypeList : List<SupplierType>
    {
        /// <summary>
        /// Hides List.Add and adds the item only when no item with the same ID is already present.
        /// The return value is always 0. Calls made through a List&lt;SupplierType&gt; reference,
        /// or through AddRange, skip this check.
        /// </summary>
        public int Add(SupplierType SupplierType)
        {
            if (this.Find(SupplierType.ID) == null)
                base.Add(SupplierType);

            return 0;
        }

        /// <summary>
        /// Linear search that returns the first item with a matching ID, or null.
        /// </summary>
        public SupplierType Find(int thisID)
        {
            foreach (var supplierType in this)
            {
                if (supplierType.ID == (int)thisID)
                {
                    return supplierType;
                }
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive name match. Names set through the Name property are already
        /// trimmed, but names set by the constructors may not be.
        /// </summary>
        public SupplierType Find(string name)
        {
            foreach (var supplierType in this)
            {
                if (supplierType.Name == name)
                {
                    return supplierType;
                }
            }
            return null;
        }

        public static SupplierTypeList GetAll()
        {
            LifeCheckDataAccess lcda = new LifeCheckDataAccess();
            return lcda.EnumerateSupplierType();
        }


        /// <summary>
        /// Adds items through the ID check above, so rows with a repeated id are dropped. For
        /// example, ids 3, 5, 3 give two items, and the first row with id 3 is the one kept.
        /// </summary>
        public static SupplierTypeList FromTable(DataTable table)
        {
            var list = new SupplierTypeList();

            foreach (DataRow row in table.Rows)
            {
                list.Add(new SupplierType(row));
            }

            return list;
        }
    }
}
