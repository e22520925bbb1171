/*
 * Describes a record action as a data-transfer type for a ServiceStack service. Each property
 * wraps one value in a Trim property type and is tagged for serialization and API metadata under a
 * name prefixed with RecordAction. Every getter passes its backing field and a matching
 * PropertyIds key to the inherited setPropertyValue, stores the result in that field and returns
 * it, so reading a property can replace the field's contents. Setters only store the object they
 * are given. The class reports its object kind to the base through getTrimType, and the
 * constructor leaves every field null until it is first read or assigned.
 */
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// Because the class carries DataContract, DataContractSerializer includes only members marked
  /// DataMember. The private fields below are therefore not serialized directly; their values
  /// travel through the properties, so serializing an instance runs each getter.
  /// </summary>
  [DataContract()]
  public class  RecordActionRef
    : TrimMainObjectRef
  {
    /// <summary>
    /// There is one backing field per property, and each starts null. Every read through its
    /// property overwrites the field with whatever setPropertyValue returns for that property's
    /// PropertyIds key.
    /// </summary>
    private TrimStringProperty _actionName;
    private TrimProperty<int> _actualDays;
    /// <summary>
    /// Durations appear both as strings (Duration, ActualDuration) and as separate integer day,
    /// hour and minute fields. This class does not keep the two forms in step; each is fetched
    /// under its own key.
    /// </summary>
    private TrimStringProperty _actualDuration;
    private TrimProperty<int> _actualHours;
    private TrimProperty<int> _actualMinutes;
    /// <summary>
    /// Date fields use TrimDateTime and are advertised to API metadata with DataType object rather
    /// than as a date type.
    /// </summary>
    private TrimDateTime _attachDate;
    private TrimStringProperty _barcode;
    private TrimProperty<bool> _completedOnTime;
    /// <summary>
    /// Cost is the only decimal-valued field and is advertised with DataType number.
    /// </summary>
    private TrimProperty<decimal> _cost;
    private TrimProperty<int> _days;
    private TrimProperty<bool> _done;
    private TrimDateTime _dueDate;
    private TrimStringProperty _duration;
    private TrimDateTime _endDate;
    private TrimProperty<int> _hours;
    private TrimStringProperty _instructions;
    private TrimProperty<bool> _isReadyToStart;
    private TrimProperty<bool> _lockDates;
    private TrimProperty<int> _minutes;
    private TrimStringProperty _notes;
    private TrimProperty<bool> _overdue;
    private TrimProperty<int> _percentComplete;
    private TrimProperty<bool> _procedure;
    private TrimDateTime _startDate;
    private TrimStringProperty _status;
    private TrimDateTime _suspendUntil;
    private TrimProperty<bool> _viewable;

    /// <summary>
    /// Overrides the base hook so the base class treats this reference as
    /// BaseObjectTypes.RecordAction. The value is fixed and depends on no field.
    /// </summary>
    protected override BaseObjectTypes getTrimType()  {
      return BaseObjectTypes.RecordAction;
    }

    /// <summary>
    /// The DataMember name sets the serialized key, so a payload carries RecordActionActionName
    /// rather than ActionName. Renaming the C# property leaves the wire name alone, but editing
    /// this string changes the key that clients read and send.
    /// </summary>
    [DataMember(Name="RecordActionActionName")]
    [ApiMember(Name = "RecordActionActionName", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty ActionName {
      get {
        // The call receives the current field, which may be null, and its result replaces the
        // field before the return. The PropertyIds member must match this property: a wrong key
        // compiles but fills ActionName with another property's value.
        _actionName = setPropertyValue<TrimStringProperty>( _actionName, PropertyIds.RecordActionActionName );
        return _actionName;
      }
      // The setter bypasses setPropertyValue, so the assigned object is stored as given and only
      // reaches that call on the next read.
      set { _actionName = value;  }
    }

    /// <summary>
    /// ApiMember lists the property for GET with IsRequired false, as on every property here.
    /// DataType integer matches the int inside TrimProperty, so changing the generic argument also
    /// means updating this string.
    /// </summary>
    [DataMember(Name="RecordActionActualDays")]
    [ApiMember(Name = "RecordActionActualDays", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> ActualDays {
      get {
        _actualDays = setPropertyValue<TrimProperty<int>>( _actualDays, PropertyIds.RecordActionActualDays );
        return _actualDays;
      }
      set { _actualDays = value;  }
    }

    [DataMember(Name="RecordActionActualDuration")]
    [ApiMember(Name = "RecordActionActualDuration", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty ActualDuration {
      get {
        _actualDuration = setPropertyValue<TrimStringProperty>( _actualDuration, PropertyIds.RecordActionActualDuration );
        return _actualDuration;
      }
      set { _actualDuration = value;  }
    }

    [DataMember(Name="RecordActionActualHours")]
    [ApiMember(Name = "RecordActionActualHours", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> ActualHours {
      get {
        _actualHours = setPropertyValue<TrimProperty<int>>( _actualHours, PropertyIds.RecordActionActualHours );
        return _actualHours;
      }
      set { _actualHours = value;  }
    }

    [DataMember(Name="RecordActionActualMinutes")]
    [ApiMember(Name = "RecordActionActualMinutes", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> ActualMinutes {
      get {
        _actualMinutes = setPropertyValue<TrimProperty<int>>( _actualMinutes, PropertyIds.RecordActionActualMinutes );
        return _actualMinutes;
      }
      set { _actualMinutes = value;  }
    }

    [DataMember(Name="RecordActionAttachDate")]
    [ApiMember(Name = "RecordActionAttachDate", DataType = "object", IsRequired = false, Verb = "GET")]
    public TrimDateTime AttachDate {
      get {
        // The same read-then-store pattern applies to dates: AttachDate passes its field and the
        // RecordActionAttachDate key, and the returned TrimDateTime becomes the field.
        _attachDate = setPropertyValue<TrimDateTime>( _attachDate, PropertyIds.RecordActionAttachDate );
        return _attachDate;
      }
      set { _attachDate = value;  }
    }

    [DataMember(Name="RecordActionBarcode")]
    [ApiMember(Name = "RecordActionBarcode", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty Barcode {
      get {
        _barcode = setPropertyValue<TrimStringProperty>( _barcode, PropertyIds.RecordActionBarcode );
        return _barcode;
      }
      set { _barcode = value;  }
    }

    [DataMember(Name="RecordActionCompletedOnTime")]
    [ApiMember(Name = "RecordActionCompletedOnTime", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> CompletedOnTime {
      get {
        _completedOnTime = setPropertyValue<TrimProperty<bool>>( _completedOnTime, PropertyIds.RecordActionCompletedOnTime );
        return _completedOnTime;
      }
      set { _completedOnTime = value;  }
    }

    [DataMember(Name="RecordActionCost")]
    [ApiMember(Name = "RecordActionCost", DataType = "number", IsRequired = false, Verb = "GET")]
    public TrimProperty<decimal> Cost {
      get {
        // Cost uses TrimProperty of decimal, so the metadata type number and the generic argument
        // must change together if the value type changes.
        _cost = setPropertyValue<TrimProperty<decimal>>( _cost, PropertyIds.RecordActionCost );
        return _cost;
      }
      set { _cost = value;  }
    }

    [DataMember(Name="RecordActionDays")]
    [ApiMember(Name = "RecordActionDays", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> Days {
      get {
        _days = setPropertyValue<TrimProperty<int>>( _days, PropertyIds.RecordActionDays );
        return _days;
      }
      set { _days = value;  }
    }

    [DataMember(Name="RecordActionDone")]
    [ApiMember(Name = "RecordActionDone", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> Done {
      get {
        // Done, like the other boolean flags here, is held as TrimProperty of bool. No flag is
        // derived from another in this class: Done, Overdue and CompletedOnTime are each read
        // separately under their own key.
        _done = setPropertyValue<TrimProperty<bool>>( _done, PropertyIds.RecordActionDone );
        return _done;
      }
      set { _done = value;  }
    }

    [DataMember(Name="RecordActionDueDate")]
    [ApiMember(Name = "RecordActionDueDate", DataType = "object", IsRequired = false, Verb = "GET")]
    public TrimDateTime DueDate {
      get {
        _dueDate = setPropertyValue<TrimDateTime>( _dueDate, PropertyIds.RecordActionDueDate );
        return _dueDate;
      }
      set { _dueDate = value;  }
    }

    [DataMember(Name="RecordActionDuration")]
    [ApiMember(Name = "RecordActionDuration", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty Duration {
      get {
        _duration = setPropertyValue<TrimStringProperty>( _duration, PropertyIds.RecordActionDuration );
        return _duration;
      }
      set { _duration = value;  }
    }

    [DataMember(Name="RecordActionEndDate")]
    [ApiMember(Name = "RecordActionEndDate", DataType = "object", IsRequired = false, Verb = "GET")]
    public TrimDateTime EndDate {
      get {
        _endDate = setPropertyValue<TrimDateTime>( _endDate, PropertyIds.RecordActionEndDate );
        return _endDate;
      }
      set { _endDate = value;  }
    }

    [DataMember(Name="RecordActionHours")]
    [ApiMember(Name = "RecordActionHours", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> Hours {
      get {
        _hours = setPropertyValue<TrimProperty<int>>( _hours, PropertyIds.RecordActionHours );
        return _hours;
      }
      set { _hours = value;  }
    }

    [DataMember(Name="RecordActionInstructions")]
    [ApiMember(Name = "RecordActionInstructions", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty Instructions {
      get {
        _instructions = setPropertyValue<TrimStringProperty>( _instructions, PropertyIds.RecordActionInstructions );
        return _instructions;
      }
      set { _instructions = value;  }
    }

    [DataMember(Name="RecordActionIsReadyToStart")]
    [ApiMember(Name = "RecordActionIsReadyToStart", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> IsReadyToStart {
      get {
        _isReadyToStart = setPropertyValue<TrimProperty<bool>>( _isReadyToStart, PropertyIds.RecordActionIsReadyToStart );
        return _isReadyToStart;
      }
      set { _isReadyToStart = value;  }
    }

    [DataMember(Name="RecordActionLockDates")]
    [ApiMember(Name = "RecordActionLockDates", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> LockDates {
      get {
        _lockDates = setPropertyValue<TrimProperty<bool>>( _lockDates, PropertyIds.RecordActionLockDates );
        return _lockDates;
      }
      set { _lockDates = value;  }
    }

    [DataMember(Name="RecordActionMinutes")]
    [ApiMember(Name = "RecordActionMinutes", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> Minutes {
      get {
        _minutes = setPropertyValue<TrimProperty<int>>( _minutes, PropertyIds.RecordActionMinutes );
        return _minutes;
      }
      set { _minutes = value;  }
    }

    [DataMember(Name="RecordActionNotes")]
    [ApiMember(Name = "RecordActionNotes", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty Notes {
      get {
        _notes = setPropertyValue<TrimStringProperty>( _notes, PropertyIds.RecordActionNotes );
        return _notes;
      }
      set { _notes = value;  }
    }

    [DataMember(Name="RecordActionOverdue")]
    [ApiMember(Name = "RecordActionOverdue", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> Overdue {
      get {
        _overdue = setPropertyValue<TrimProperty<bool>>( _overdue, PropertyIds.RecordActionOverdue );
        return _overdue;
      }
      set { _overdue = value;  }
    }

    /// <summary>
    /// This class applies no range check to the percentage, so a value outside 0 to 100 assigned
    /// through the setter is stored unchanged.
    /// </summary>
    [DataMember(Name="RecordActionPercentComplete")]
    [ApiMember(Name = "RecordActionPercentComplete", DataType = "integer", IsRequired = false, Verb = "GET")]
    public TrimProperty<int> PercentComplete {
      get {
        // The percentage is read under its own key and is not computed from Days, Hours, Minutes
        // or the actual-time fields.
        _percentComplete = setPropertyValue<TrimProperty<int>>( _percentComplete, PropertyIds.RecordActionPercentComplete );
        return _percentComplete;
      }
      set { _percentComplete = value;  }
    }

    [DataMember(Name="RecordActionProcedure")]
    [ApiMember(Name = "RecordActionProcedure", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> Procedure {
      get {
        _procedure = setPropertyValue<TrimProperty<bool>>( _procedure, PropertyIds.RecordActionProcedure );
        return _procedure;
      }
      set { _procedure = value;  }
    }

    [DataMember(Name="RecordActionStartDate")]
    [ApiMember(Name = "RecordActionStartDate", DataType = "object", IsRequired = false, Verb = "GET")]
    public TrimDateTime StartDate {
      get {
        _startDate = setPropertyValue<TrimDateTime>( _startDate, PropertyIds.RecordActionStartDate );
        return _startDate;
      }
      set { _startDate = value;  }
    }

    [DataMember(Name="RecordActionStatus")]
    [ApiMember(Name = "RecordActionStatus", DataType = "string", IsRequired = false, Verb = "GET")]
    public TrimStringProperty Status {
      get {
        // Status is exposed as a free string rather than an enumeration, so the metadata offers
        // clients no list of allowed values.
        _status = setPropertyValue<TrimStringProperty>( _status, PropertyIds.RecordActionStatus );
        return _status;
      }
      set { _status = value;  }
    }

    [DataMember(Name="RecordActionSuspendUntil")]
    [ApiMember(Name = "RecordActionSuspendUntil", DataType = "object", IsRequired = false, Verb = "GET")]
    public TrimDateTime SuspendUntil {
      get {
        // SuspendUntil follows the same pattern as the other dates. Its getter runs on every read,
        // including serialization, so each access re-evaluates setPropertyValue for this key.
        _suspendUntil = setPropertyValue<TrimDateTime>( _suspendUntil, PropertyIds.RecordActionSuspendUntil );
        return _suspendUntil;
      }
      set { _suspendUntil = value;  }
    }

    [DataMember(Name="RecordActionViewable")]
    [ApiMember(Name = "RecordActionViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
    public TrimProperty<bool> Viewable {
      get {
        // Viewable is the last property. Adding a new property means a backing field, a
        // PropertyIds key, matching DataMember and ApiMember names, and this getter-setter pair.
        _viewable = setPropertyValue<TrimProperty<bool>>( _viewable, PropertyIds.RecordActionViewable );
        return _viewable;
      }
      set { _viewable = value;  }
    }

    /// <summary>
    /// Chaining to the base constructor is the only setup. No field is initialized here, so every
    /// property's first read starts from a null field.
    /// </summary>
    public RecordActionRef() : base()  { } 
  }
}
