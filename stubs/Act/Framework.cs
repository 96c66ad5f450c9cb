// Stand-in for the CRM host's data framework (Act.Framework.*): an in-memory database read from a
// JSON data file and written back to that file when a record is updated or a history is created.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Regex = System.Text.RegularExpressions.Regex;
using RegexOptions = System.Text.RegularExpressions.RegexOptions;
using Act.Framework.ActSystem;
using Act.Framework.Companies;
using Act.Framework.ComponentModel;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Entities;
using Act.Framework.Groups;
using Act.Framework.Histories;
using Act.Framework.Lookups;
using Act.Framework.MutableEntities;
using Act.Framework.Opportunities;
using Act.Framework.Schema;
using Act.Framework.SupplementalFiles;
using Act.Shared.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using RoleManager = Act.Framework.Roles.RoleManager;

namespace Act.Framework
{
    public enum RecordType
    {
        Person,
        Contact = Person,
        Business,
        Group,
    }

    public class ActFramework
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            Converters = { new StringEnumConverter() },
            DateParseHandling = DateParseHandling.None,
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
        };

        internal readonly object Sync = new object();
        internal readonly DataFile Data;
        private readonly string dataFile;
        private bool batchMode, dirty;

        // Raised after a record's Update().
        internal Action Updated;

        public ActFramework(string dataFile)
        {
            this.dataFile = Path.GetFullPath(dataFile);
            Data = JsonConvert.DeserializeObject<DataFile>(File.ReadAllText(this.dataFile), Settings);
            foreach (Entity e in Data.AllEntities())
            {
                e.Framework = this;
            }
            Contacts = new ContactManager(this);
            Companies = new CompanyManager(this);
            Groups = new GroupManager(this);
            Opportunities = new OpportunityManager(this);
            Histories = new HistoryManager(this);
            Lookups = new LookupManager(this);
            string templates = Path.Combine(Path.GetDirectoryName(this.dataFile), Data.TemplatesFolder ?? "templates");
            SupplementalFileManager = new SupplementalFileManager(templates);
        }

        public ContactManager Contacts { get; }
        public CompanyManager Companies { get; }
        public GroupManager Groups { get; }
        public OpportunityManager Opportunities { get; }
        public HistoryManager Histories { get; }
        public LookupManager Lookups { get; }
        public SupplementalFileManager SupplementalFileManager { get; }
        public RoleManager Roles { get; } = new RoleManager();
        public User CurrentUser => Data.CurrentUser;
        public string CurrentDatabase => Data.Database;

        // While batch mode is on, updates stay in memory; turning it off writes them to the file.
        public bool BatchMode
        {
            get => batchMode;
            set
            {
                lock (Sync)
                {
                    batchMode = value;
                    if (!value && dirty)
                    {
                        Save();
                    }
                }
            }
        }

        internal T[] Descriptors<T>(string table, Func<FieldDefinition, T> create)
        {
            return Data.Fields.Where(f => string.Equals(f.Table ?? "contact", table, StringComparison.OrdinalIgnoreCase)).Select(create).ToArray();
        }

        internal void Commit(Entity entity, IList list)
        {
            lock (Sync)
            {
                lock (entity.Pending)
                {
                    foreach (var pair in entity.Pending)
                    {
                        entity.Fields[pair.Key] = pair.Value;
                    }
                    entity.Pending.Clear();
                }
                if (!list.Contains(entity))
                {
                    list.Add(entity);
                }
                Save();
            }
            Updated?.Invoke();
        }

        internal void Save()
        {
            lock (Sync)
            {
                dirty = batchMode;
                if (!batchMode)
                {
                    File.WriteAllText(dataFile, JsonConvert.SerializeObject(Data, Settings));
                }
            }
        }
    }
}

namespace Act.Framework.Schema
{
    // The data file's layout; see the stand-in's notes for its format.
    public class DataFile
    {
        public string Database { get; set; } = "Database";
        public string TemplatesFolder { get; set; }
        public User CurrentUser { get; set; } = new User();
        public List<FieldDefinition> Fields { get; } = new List<FieldDefinition>();
        public List<Contact> Contacts { get; } = new List<Contact>();
        public List<Company> Companies { get; } = new List<Company>();
        public List<Group> Groups { get; } = new List<Group>();
        public List<Opportunity> Opportunities { get; } = new List<Opportunity>();
        public List<History> Histories { get; } = new List<History>();

        internal IEnumerable<Entity> AllEntities()
        {
            return Contacts.Cast<Entity>().Concat(Companies).Concat(Groups).Concat(Opportunities).Concat(Histories);
        }
    }

    public class FieldDefinition
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public FieldDataType Type { get; set; }
        public string Table { get; set; }
    }
}

namespace Act.Framework.Database
{
    public enum FieldDataType
    {
        Character,
        Memo,
        Email,
        Phone,
        Url,
        Date,
        Number,
        Currency,
        YesNo,
    }
}

namespace Act.Framework.ComponentModel
{
    public class DBFieldDescriptor
    {
        internal readonly FieldDefinition Definition;

        internal DBFieldDescriptor(FieldDefinition definition)
        {
            Definition = definition;
        }

        public string Name => Definition.Name;
        public string DisplayName => Definition.DisplayName ?? Definition.Name;
        public FieldDataType ACTFieldType => Definition.Type;

        // A value set here is pending until the entity's Update().
        public object GetValue(Entity entity)
        {
            lock (entity.Pending)
            {
                return entity.Pending.TryGetValue(Name, out object v) || entity.Fields.TryGetValue(Name, out v) ? Coerce(v) : null;
            }
        }

        public void SetValue(Entity entity, object value)
        {
            lock (entity.Pending)
            {
                entity.Pending[Name] = Coerce(value);
            }
        }

        internal object Coerce(object value)
        {
            if (value == null || value is string s && s.Length == 0 && ACTFieldType != FieldDataType.Character && ACTFieldType != FieldDataType.Memo)
            {
                return null;
            }
            var c = CultureInfo.InvariantCulture;
            switch (ACTFieldType)
            {
                case FieldDataType.Date: return Convert.ToDateTime(value, c);
                case FieldDataType.Number:
                case FieldDataType.Currency: return Convert.ToDecimal(value, c);
                case FieldDataType.YesNo: return Convert.ToBoolean(value, c);
                default: return Convert.ToString(value, c);
            }
        }

        public override string ToString() => DisplayName;
    }
}

namespace Act.Framework.MutableEntities
{
    public class MutableEntityFieldDescriptor : DBFieldDescriptor
    {
        internal MutableEntityFieldDescriptor(FieldDefinition definition) : base(definition)
        {
        }
    }
}

namespace Act.Framework.Entities
{
    public abstract class Entity : IDisposable
    {
        [JsonIgnore]
        internal ActFramework Framework;
        [JsonIgnore]
        internal readonly Dictionary<string, object> Pending = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Guid ID { get; set; } = Guid.NewGuid();
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal string Text(string field)
        {
            lock (Pending)
            {
                return Pending.TryGetValue(field, out object v) || Fields.TryGetValue(field, out v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
            }
        }

        public abstract void Update();

        public void Dispose()
        {
        }
    }

    public class EntityList<T> : IEnumerable<T> where T : Entity
    {
        private readonly List<T> items;

        public EntityList(IEnumerable<T> items)
        {
            this.items = items?.ToList() ?? new List<T>();
        }

        public int Count => items.Count;
        public T this[int index] => items[index];
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    // A group, company or opportunity: a named record with member contacts.
    public abstract class ContactOwner : Entity
    {
        public string Name { get; set; }
        public List<Guid> ContactIds { get; } = new List<Guid>();

        public ContactList GetContacts(SortCriteria[] sort) => Framework.Contacts.GetContactsByID(sort, ContactIds.ToArray());
        public override string ToString() => Name;
    }
}

namespace Act.Framework.Contacts
{
    public class ContactFieldDescriptor : MutableEntityFieldDescriptor
    {
        internal ContactFieldDescriptor(FieldDefinition definition) : base(definition)
        {
        }
    }

    public class Contact : Entity
    {
        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        [JsonIgnore]
        public string FullName
        {
            get
            {
                string name = Text("Contact");
                return name.Length > 0 ? name : (Text("First Name") + " " + Text("Last Name")).Trim();
            }
        }

        [JsonIgnore]
        public string Company => Text("Company");

        // The first well-formed address among the contact's e-mail fields, in field order.
        [JsonIgnore]
        public string ValidEmailAddress => Framework.Contacts.GetContactFieldDescriptors()
            .Where(f => f.ACTFieldType == FieldDataType.Email)
            .Select(f => Text(f.Name).Trim())
            .FirstOrDefault(v => EmailPattern.IsMatch(v)) ?? "";

        public override void Update() => Framework.Commit(this, Framework.Data.Contacts);
        public override string ToString() => FullName;
    }

    public class ContactList : EntityList<Contact>
    {
        public ContactList(IEnumerable<Contact> contacts) : base(contacts)
        {
        }
    }

    public class ContactManager
    {
        private readonly ActFramework fw;

        internal ContactManager(ActFramework framework)
        {
            fw = framework;
        }

        public ContactFieldDescriptor[] GetContactFieldDescriptors() => fw.Descriptors("contact", d => new ContactFieldDescriptor(d));

        // Finds a field by display name (or by name when byDisplayName is false), ignoring case; null if none.
        public ContactFieldDescriptor GetContactFieldDescriptor(string name, bool byDisplayName)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A field name is required.", nameof(name));
            }
            return GetContactFieldDescriptors().FirstOrDefault(f => string.Equals(byDisplayName ? f.DisplayName : f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public ContactList GetContacts(SortCriteria[] sort)
        {
            lock (fw.Sync)
            {
                return new ContactList(fw.Data.Contacts);
            }
        }

        // The contacts with the given IDs, in the order given; unknown IDs are skipped.
        public ContactList GetContactsByID(SortCriteria[] sort, Guid[] ids)
        {
            lock (fw.Sync)
            {
                return new ContactList((ids ?? new Guid[0]).Select(id => fw.Data.Contacts.FirstOrDefault(c => c.ID == id)).Where(c => c != null));
            }
        }

        public ContactList GetContactAsContactList(Contact contact) => new ContactList(contact == null ? new Contact[0] : new[] { contact });

        // The new contact is added to the database by its first Update().
        public Contact CreateContact() => new Contact { Framework = fw };
    }
}

namespace Act.Framework.Companies
{
    public class CompanyFieldDescriptor : MutableEntityFieldDescriptor
    {
        internal CompanyFieldDescriptor(FieldDefinition definition) : base(definition)
        {
        }
    }

    public class Company : ContactOwner
    {
        public override void Update() => Framework.Commit(this, Framework.Data.Companies);
    }

    public class CompanyManager
    {
        private readonly ActFramework fw;

        internal CompanyManager(ActFramework framework)
        {
            fw = framework;
        }

        public CompanyFieldDescriptor[] GetCompanyFieldDescriptors() => fw.Descriptors("company", d => new CompanyFieldDescriptor(d));
        public Company[] GetCompanies(SortCriteria[] sort) => fw.Data.Companies.ToArray();
    }
}

namespace Act.Framework.Groups
{
    public class GroupFieldDescriptor : MutableEntityFieldDescriptor
    {
        internal GroupFieldDescriptor(FieldDefinition definition) : base(definition)
        {
        }
    }

    public class Group : ContactOwner
    {
        public override void Update() => Framework.Commit(this, Framework.Data.Groups);
    }

    public class GroupManager
    {
        private readonly ActFramework fw;

        internal GroupManager(ActFramework framework)
        {
            fw = framework;
        }

        public GroupFieldDescriptor[] GetGroupFieldDescriptors() => fw.Descriptors("group", d => new GroupFieldDescriptor(d));
        public Group[] GetGroups(SortCriteria[] sort) => fw.Data.Groups.ToArray();
    }
}

namespace Act.Framework.Opportunities
{
    public class OpportunityFieldDescriptor : MutableEntityFieldDescriptor
    {
        internal OpportunityFieldDescriptor(FieldDefinition definition) : base(definition)
        {
        }
    }

    public class Opportunity : ContactOwner
    {
        public override void Update() => Framework.Commit(this, Framework.Data.Opportunities);
    }

    public class OpportunityManager
    {
        private readonly ActFramework fw;

        internal OpportunityManager(ActFramework framework)
        {
            fw = framework;
        }

        public OpportunityFieldDescriptor[] GetOpportunityFieldDescriptors() => fw.Descriptors("opportunity", d => new OpportunityFieldDescriptor(d));
        public Opportunity[] GetOpportunities(SortCriteria[] sort) => fw.Data.Opportunities.ToArray();
    }
}

namespace Act.Framework.Cases
{
    // Case records: the data file has none; present because the plug-in imports the namespace.
    public class Case
    {
    }
}

namespace Act.Framework.Histories
{
    public enum SystemHistoryType
    {
        EmailSent,
        ContactValidation,
        WebForm,
    }

    public class HistoryType
    {
        public HistoryType(SystemHistoryType type)
        {
            Name = type.ToString();
        }

        public string Name { get; }
        public override string ToString() => Name;
    }

    public class History : Entity
    {
        public Guid ContactId { get; set; }
        public Guid GroupId { get; set; }
        public string Type { get; set; }
        public bool Private { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Regarding { get; set; }
        public string Details { get; set; }

        public override void Update() => Framework.Commit(this, Framework.Data.Histories);
    }

    public class HistoryManager
    {
        private readonly ActFramework fw;

        internal HistoryManager(ActFramework framework)
        {
            fw = framework;
        }

        public DBFieldDescriptor[] GetFieldDescriptors() => fw.Descriptors("history", d => new DBFieldDescriptor(d));

        // The history is stored (and the file written) at once.
        public History CreateHistory(Contact contact, Guid groupId, HistoryType type, bool isPrivate, DateTime start, DateTime end, string regarding, string details)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            var history = new History
            {
                Framework = fw,
                ContactId = contact.ID,
                GroupId = groupId,
                Type = type?.Name,
                Private = isPrivate,
                StartTime = start,
                EndTime = end,
                Regarding = regarding,
                Details = details,
            };
            history.Update();
            return history;
        }
    }
}

namespace Act.Framework.Lookup
{
    // The result of a lookup: the matching contacts.
    public class ContactLookup
    {
        private readonly ContactList contacts;

        internal ContactLookup(ContactList contacts)
        {
            this.contacts = contacts;
        }

        public ContactList GetContacts(SortCriteria[] sort) => contacts;
    }
}

namespace Act.Framework.Lookups
{
    public enum LogicalOperator
    {
        And,
        AND = And,
        Or,
        OR = Or,
        End,
    }

    public enum OperatorEnum
    {
        Equal,
        Like,
    }

    public class CriteriaColumn
    {
        internal CriteriaColumn(MutableEntityFieldDescriptor field)
        {
            Field = field;
        }

        internal MutableEntityFieldDescriptor Field { get; }
        public string DisplayName => Field.DisplayName;
    }

    // One condition; LogicalOperator joins it to the next one (the last one's is ignored).
    // The two counts are the opening and closing brackets around it.
    public class Criteria
    {
        public Criteria(LogicalOperator logicalOperator, int openBrackets, int closeBrackets, CriteriaColumn column, OperatorEnum op, object value)
        {
            LogicalOperator = logicalOperator;
            OpenBrackets = openBrackets;
            CloseBrackets = closeBrackets;
            Column = column;
            Operator = op;
            Value = value;
        }

        public LogicalOperator LogicalOperator { get; set; }
        internal int OpenBrackets { get; }
        internal int CloseBrackets { get; }
        internal CriteriaColumn Column { get; }
        internal OperatorEnum Operator { get; }
        internal object Value { get; }

        internal bool Matches(Entity entity)
        {
            var field = Column.Field;
            string actual = Convert.ToString(field.GetValue(entity), CultureInfo.InvariantCulture) ?? "";
            if (Operator == OperatorEnum.Like)
            {
                string pattern = "^" + Regex.Escape(Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "").Replace("%", ".*").Replace("_", ".") + "$";
                return Regex.IsMatch(actual, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            object wanted;
            try
            {
                wanted = field.Coerce(Value);
            }
            catch (FormatException)
            {
                return false;
            }
            return string.Equals(actual, Convert.ToString(wanted, CultureInfo.InvariantCulture) ?? "", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class LookupManager
    {
        private readonly ActFramework fw;

        internal LookupManager(ActFramework framework)
        {
            fw = framework;
        }

        public CriteriaColumn GetCriteriaColumn(MutableEntityFieldDescriptor field)
        {
            return new CriteriaColumn(field ?? throw new ArgumentNullException(nameof(field)));
        }

        // Contacts matching the criteria; And binds tighter than Or. The two options are accepted
        // and ignored: the stand-in has no private records and keeps no lookup history.
        public Act.Framework.Lookup.ContactLookup LookupContactsReplace(Criteria[] criteria, bool option1, bool option2)
        {
            if (criteria == null || criteria.Length == 0)
            {
                throw new ArgumentException("At least one criterion is required.", nameof(criteria));
            }
            var tokens = new List<object>();
            for (int i = 0; i < criteria.Length; i++)
            {
                tokens.AddRange(Enumerable.Repeat<object>("(", criteria[i].OpenBrackets));
                tokens.Add(criteria[i]);
                tokens.AddRange(Enumerable.Repeat<object>(")", criteria[i].CloseBrackets));
                if (i < criteria.Length - 1)
                {
                    tokens.Add(criteria[i].LogicalOperator == LogicalOperator.Or ? "or" : "and");
                }
            }
            var all = fw.Contacts.GetContacts(null);
            return new Act.Framework.Lookup.ContactLookup(new ContactList(all.Where(c =>
            {
                int pos = 0;
                return Or(tokens, ref pos, c);
            })));
        }

        private static bool Or(List<object> t, ref int pos, Contact c)
        {
            bool result = And(t, ref pos, c);
            while (pos < t.Count && "or".Equals(t[pos]))
            {
                pos++;
                result |= And(t, ref pos, c);
            }
            return result;
        }

        private static bool And(List<object> t, ref int pos, Contact c)
        {
            bool result = Term(t, ref pos, c);
            while (pos < t.Count && "and".Equals(t[pos]))
            {
                pos++;
                result &= Term(t, ref pos, c);
            }
            return result;
        }

        private static bool Term(List<object> t, ref int pos, Contact c)
        {
            if (pos >= t.Count)
            {
                throw new ArgumentException("The criteria's brackets do not match.");
            }
            if ("(".Equals(t[pos]))
            {
                pos++;
                bool inner = Or(t, ref pos, c);
                if (pos >= t.Count || !")".Equals(t[pos]))
                {
                    throw new ArgumentException("The criteria's brackets do not match.");
                }
                pos++;
                return inner;
            }
            if (t[pos] is Criteria criterion)
            {
                pos++;
                return criterion.Matches(c);
            }
            throw new ArgumentException("The criteria's brackets do not match.");
        }
    }
}

namespace Act.Framework.SupplementalFiles
{
    public enum SupplementalType
    {
        Templates,
    }

    public class SupplementalFolder
    {
        private readonly string templates;

        internal SupplementalFolder(string templates)
        {
            this.templates = templates;
        }

        public string GetTypePath(SupplementalType type, bool create)
        {
            if (create)
            {
                Directory.CreateDirectory(templates);
            }
            return templates;
        }
    }

    public class SupplementalFileManager
    {
        internal SupplementalFileManager(string templates)
        {
            Workgroup = new SupplementalFolder(templates);
        }

        public SupplementalFolder Workgroup { get; }
    }
}

namespace Act.Framework.ActSystem
{
    // The logged-on user; ID is the user's own contact record.
    public class User
    {
        public Guid ID { get; set; }
        public string UserLogOn { get; set; } = "";
        public Act.Framework.Roles.Role Role { get; set; }
    }
}

namespace Act.Framework.Roles
{
    public enum Role
    {
        Standard,
        Manager,
        Administrator,
    }

    public class RoleManager
    {
        public Role Role_Administrator => Role.Administrator;
    }
}

namespace Act.Shared.Collections
{
    // Sort order for record lists; the stand-in keeps the data file's order.
    public class SortCriteria
    {
    }
}
