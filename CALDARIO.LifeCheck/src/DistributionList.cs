  namespace CALDARIO.LifeCheck
  {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;

    using CALDARIO.Common;

    /// <summary>
    /// Represents a reusable collection of <see cref="DistributionListMember" />s.
    /// </summary>
    public class DistributionList : INotifyPropertyChanged
    {
      /// <summary>
      /// Backing field for <see cref="Name" />.
      /// </summary>
      private string _name;

      /// <summary>
      /// Backing field for <see cref="Members" />.
      /// </summary>
      private DistributionListMembers _members;

      /// <summary>
      /// Raises PropertyChanged only when the value differs under ordinal string comparison, so
      /// assigning the same name is silent.
      /// </summary>
      public string Name
      {
        get
        {
          return _name;
        }

        set
        {
          if (_name != value)
          {
            _name = value;
            OnPropertyChanged("Name");
          }
        }
      }

      public int Id { get; set; }

      /// <summary>
      /// A list assigned through the setter is returned as is. Otherwise each read loads a new
      /// collection for Id and does not keep it, so two reads return different objects.
      /// </summary>
      public DistributionListMembers Members
      {
        get
        {
          if (_members != null)
          {
            return _members;
          }

          var provider = new LifeCheckDataProvider();

          return provider.DistributionListMembersEnum(Id);
        }

        // Assigning Members raises no PropertyChanged event. Assigning null makes later reads load
        // from the store again.
        set
        {
          _members = value;
        }
      }

      /// <summary>
      /// Occurs when a property value changes.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Invoke the event
      /// </summary>
      /// <param name="propertyName">The property that has changed</param>
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      /// <summary>
      ///   Initializes an empty instance of the <see cref="DistributionList" /> class.
      /// </summary>
      public DistributionList()
      {
        Id = 0;
        Name = string.Empty;
        // Members stays null, so the first read loads members for the current Id.
        Members = null;
      }

      /// <summary>
      ///   Initializes a new instance of the <see cref="DistributionList" /> class
      ///   by making a copy of an instance.
      /// </summary>
      /// <param name="other">An object to be copied to this instance</param>
      public DistributionList(DistributionList other)
      {
        Id = other.Id;
        Name = other.Name;

        // Reading other.Members may load from the store. Each member is copied, so the two lists
        // share no member objects. Id is copied too, so Add on the copy updates the same stored
        // list.
        Members = new CALDARIO.LifeCheck.DistributionListMembers();
        foreach (var member in other.Members)
        {
          Members.Add(new DistributionListMember(member));
        }
      }

      /// <summary>
      /// Add a DistributionList to the current store.
      /// </summary>
      public void Add()
      {
        // Add and Update pass to each other by Id: 0 means not yet stored. Each one only passes on
        // when the other's condition holds, so they cannot loop.
        if (Id != 0)
        {
          Update();
          return;
        }

        // The id returned by the store replaces 0, so later saves go through Update.
        Id = new LifeCheckDataProvider().DistributionListAdd(this);
      }

      /// <summary>
      /// Update the properties of a DistributionList.
      /// </summary>
      public void Update()
      {
        if (Id == 0)
        {
          Add();
          return;
        }

        new LifeCheckDataProvider().DistributionListUpdate(this);
      }

      /// <summary>
      /// Delete a DistributionList from the current store.
      /// </summary>
      public void Delete()
      {
        // Id and Members are left as they are after deletion.
        new LifeCheckDataProvider().DistributionListDelete(this);
      }

      /// <summary>
      /// Add a <see cref="DistributionListMember" /> to the collection.
      /// </summary>
      public DistributionListMember AddMember(object potentialMember)
      {
        // A potentialMember that is not a User, Person or Group gives a member with all three ids
        // at 0. The list should be stored first, or the member gets DistributionListId 0.
        var member = new DistributionListMember { DistributionListId = Id, UserId = (potentialMember as User)?.Id ?? 0, PersonId = (potentialMember as Person)?.Id ?? 0, GroupId = (potentialMember as Group)?.Id ?? 0 };
        // The member is stored before it is added locally, so if the store call throws, Members is
        // unchanged.
        member.Add();
        Members.Add(member);
        return member;
      }

      /// <summary>
      /// Remove a <see cref="DistributionListMember" /> from the collection.
      /// </summary>
      public void RemoveMember(DistributionListMember member)
      {
        // The stored member is deleted first. If that throws, the local list still holds it.
        member.Delete();
        Members.Remove(member);
      }

      /// <summary>
      /// Get the details of a specific DistributionList.
      /// </summary>
      public static DistributionList Get(int id)
      {
        return new LifeCheckDataProvider().DistributionListGet(id);
      }

      /// <summary>
      /// Create an object from a data row.
      /// </summary>
      public static DistributionList FromData(DataRow dataRow)
      {
        // Members is left unset, so it loads from the store on first read.
        return new DistributionList
               {
                 Id = dataRow.GetDataColumnValueAsInt("distributionlist_id", 0),
                 Name = dataRow.GetDataColumnValueAsString("distributionlist_name")
               };
      }
    }

    /// <summary>
    /// Represents a collection of <see cref="DistributionList" />s.
    /// </summary>
    public class DistributionLists : List<DistributionList>
    {
      /// <summary>
      /// Search collection for a DistributionList with the specified id.
      /// </summary>
      /// <param name="Id">The Id of the DistributionList to lookup in this collection.</param>
      /// <returns>
      /// A <see cref="DistributionList" /> or null if no distribution list with
      /// the specified id exists in this collection.
      /// </returns>
      public DistributionList Find(int Id)
      {
        return this.FirstOrDefault(item => item.Id == Id);
      }

      /// <summary>
      /// Search collection for a distribution list with the specified name.
      /// </summary>
      /// <param name="name">The name of the distribution list to lookup in this collection.</param>
      /// <returns>
      /// A <see cref="DistributionList" /> or null if no distribution list with
      /// a matching name exists in this collection.
      /// </returns>
      public DistributionList Find(string name)
      {
        // Names are compared with ordinal, case-sensitive equality. The first match is returned.
        return this.FirstOrDefault(item => item.Name == name);
      }

      /// <summary>
      /// Get all the details of all the existing DistributionLists.
      /// </summary>
      public static DistributionLists GetAll()
      {
        return new LifeCheckDataProvider().DistributionListGetAll();
      }

      /// <summary>
      /// Create an object from the contents of a data table.
      /// </summary>
      public static DistributionLists FromTable(DataTable table)
      {
        var result = new DistributionLists();

        // The table must not be null, unlike the other FromTable methods, which return an empty
        // collection.
        foreach (DataRow dataRow in table.Rows)
        {
          result.Add(DistributionList.FromData(dataRow));
        }

        return result;
      }
    }

    /// <summary>
    /// Represent an item that can be a member of a <see cref="DistributionList"/>.
    /// </summary>
    public class DistributionListMember : INotifyPropertyChanged
    {
      /// <summary>
      /// Holds the value of the <see cref="User"/> property.
      /// </summary>
      private User _user;

      /// <summary>
      /// Holds the value of the <see cref="Person"/> property.
      /// </summary>
      private Person _person;

      /// <summary>
      /// Holds the value of the <see cref="Group"/> property.
      /// </summary>
      private Group _group;

      public int Id { get; set; }

      public int DistributionListId { get; set; }

      public int UserId { get; set; }

      public int PersonId { get; set; }

      public int GroupId { get; set; }

      /// <summary>
      /// Occurs when a property value changes.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Invoke the event
      /// </summary>
      /// <param name="propertyName">The property that has changed</param>
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      /// <summary>
      ///   Gets or sets the details of the user that represents this member.
      /// </summary>
      public User User
      {
        // With nothing assigned, every read asks the store for UserId's details, even when UserId
        // is 0, and the result is not kept.
        get
        {
          if (_user != null)
          {
            return _user;
          }

          LifeCheckDataProvider provider = new LifeCheckDataProvider();
          return provider.UserGetDetails(UserId);
        }

        set
        {
          _user = value;
          // Raises "Name" rather than "User", because Name is derived from User or Person.
          OnPropertyChanged("Name");
        }
      }

      /// <summary>
      ///   Gets or sets the details of the person that represents this member.
      /// </summary>
      public Person Person
      {
        // With nothing assigned, every read asks the store for PersonId's details, and the result
        // is not kept.
        get
        {
          if (_person != null)
          {
            return _person;
          }

          LifeCheckDataProvider provider = new LifeCheckDataProvider();
          return provider.PersonGetDetails(PersonId);
        }

        set
        {
          _person = value;
          OnPropertyChanged("Name");
        }
      }

      /// <summary>
      ///   Gets or sets the active participants group including users and people.
      /// </summary>
      public Group Group
      {
        // With nothing assigned, every read asks the store for GroupId's details, and the result
        // is not kept.
        get
        {
          if (_group != null)
          {
            return _group;
          }

          LifeCheckDataProvider provider = new LifeCheckDataProvider();
          return provider.GroupGetDetails(GroupId);
        }

        set
        {
          _group = value;
          OnPropertyChanged("Name");
        }
      }

      /// <summary>
      /// The name of either the attached user or person.
      /// </summary>
      public string Name => this.UserId == 0 ? (this.Person == null ? string.Empty : this.Person.Name) : this.User.Name;


      /// <summary>
      /// Neither constructor nor FromData sets this reference. Only DistributionListId links a
      /// member to its list.
      /// </summary>
      public DistributionList DistributionList { get; set; }

      /// <summary>
      ///   Initializes an empty instance of the <see cref="DistributionListMember" /> class.
      /// </summary>
      public DistributionListMember()
      {
        Id = 0;
        DistributionListId = 0;
        UserId = 0;
        PersonId = 0;
        GroupId = 0;
      }

      /// <summary>
      ///   Initializes a new instance of the <see cref="DistributionListMember" /> class
      ///   by making a copy of an instance.
      /// </summary>
      /// <param name="other">An object to be copied to this instance</param>
      public DistributionListMember(DistributionListMember other)
      {
        // Only ids are copied. Cached User, Person and Group objects and the DistributionList
        // reference are not, so the copy loads details by id.
        Id = other.Id;
        DistributionListId = other.DistributionListId;
        UserId = other.UserId;
        PersonId = other.PersonId;
        GroupId = other.GroupId;
      }

      /// <summary>
      /// Add a DistributionListMember to the current store.
      /// </summary>
      public void Add()
      {
        // Only a member with Id 0 is inserted. Calling Add on a stored member does nothing and
        // does not update it.
        if (Id == 0)
        {
          Id = new LifeCheckDataProvider().DistributionListMemberAdd(this);
        }
      }

      /// <summary>
      /// Delete a DistributionListMember from the current store.
      /// </summary>
      public void Delete()
      {
        // Id is left as it is after deletion, so a later Add will not insert the member again.
        new LifeCheckDataProvider().DistributionListMemberDelete(this);
      }

      /// <summary>
      /// Get the details of a specific DistributionListMember.
      /// </summary>
      public static DistributionListMember Get(int id)
      {
        return new LifeCheckDataProvider().DistributionListMemberGet(id);
      }

      /// <summary>
      /// Create an object from a data row.
      /// </summary>
      public static DistributionListMember FromData(DataRow dataRow)
      {
        // PersonId is read from the ipersonnel_id column. Missing ids are read with 0 supplied as
        // the default argument.
        return new DistributionListMember
               {
                 Id = dataRow.GetDataColumnValueAsInt("distributionlistmember_id", 0),
                 DistributionListId = dataRow.GetDataColumnValueAsInt("distributionlist_id", 0),
                 UserId = dataRow.GetDataColumnValueAsInt("user_id", 0),
                 PersonId = dataRow.GetDataColumnValueAsInt("ipersonnel_id", 0),
                 GroupId = dataRow.GetDataColumnValueAsInt("group_id", 0)
               };
      }
    }
  }
