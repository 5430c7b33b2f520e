/*
 * Maps record type ids and names to prototype instances so that protobuf records become typed
 * Record objects. Record classes' static constructors make static registrations into static maps
 * keyed by metadata id, optional name and CLR type. Generic registrations are keyed by a name, and
 * their metadata comes per project from a GenericDefinitionResolver. Each per-project
 * RecordFactory caches the resolver's name-to-metadata map and a reverse id-to-name map. Lookups
 * try those generic maps before the static ones. New records always come from a registered
 * prototype's NewInstance.
 */
namespace PelteFen.ObjectProperty {
  using lanravan;

  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using Guid = System.Guid;

  #region Generic Handler

  public class RecordFactory {
    private Guid _firmId;
    private Guid _projectId;
    /// <summary>
    /// Stays null when no resolver was set at construction, or when the resolver returned null.
    /// </summary>
    private Dictionary<string, RecordMetadata> _nameMap;
    private Dictionary<Guid, string> _idMap = new Dictionary<Guid, string>();

    /// <summary>
    /// Generic entries carry a name and Guid.Empty as RmdId, while static entries carry an id and
    /// an empty name.
    /// </summary>
    private struct RecordDef {
      public readonly string Name;
      public readonly Guid RmdId;
      public readonly RecordMetadata Rmd;
      public readonly Record Factory;
      public readonly Type Type;
      public readonly bool IsGeneric;

      public RecordDef(string name, RecordMetadata rmd, Record factory) {
        this.Name = name;
        this.RmdId = Guid.Empty;
        this.Rmd = rmd;
        this.Factory = factory;
        this.Type = factory.GetType();
        this.IsGeneric = true;
      }

      public RecordDef(Guid rmdId, RecordMetadata rmd, Record factory) {
        this.Name = String.Empty;
        this.RmdId = rmdId;
        this.Rmd = rmd;
        this.Factory = factory;
        this.Type = factory.GetType();
        this.IsGeneric = false;
      }
    }

    /// <summary>
    /// Shared by every factory instance. Each Register method uses Dictionary.Add, so registering
    /// the same id, name or CLR type twice throws ArgumentException.
    /// </summary>
    private static Dictionary<Type, RecordDef> _typeMap = new Dictionary<Type, RecordDef>();
    private static Dictionary<Guid, Type> _staticIdMap = new Dictionary<Guid, Type>();
    private static Dictionary<string, Type> _staticNameMap = new Dictionary<string, Type>();
    private static Dictionary<string, Type> _genericNameMap = new Dictionary<string, Type>();
    private static GenericDefinitionResolver _resolver = null;

    public static void RegisterGenericDefinitionResolver(GenericDefinitionResolver resolver) {
      _resolver = resolver;
    }

    public static void UnregisterGenericDefinitionResolver() {
      _resolver = null;
    }

    public static void RegisterStatic(Guid rmdId, RecordMetadata rmd, Record factoryInstance) {
      RecordDef def = new RecordDef(rmdId, rmd, factoryInstance);
      _staticIdMap.Add(rmdId, def.Type);
      _typeMap.Add(factoryInstance.GetType(), def);
    }

    public static void RegisterStaticWithName(Guid rmdId, RecordMetadata rmd, Record factoryInstance, string name) {
      RecordDef def = new RecordDef(rmdId, rmd, factoryInstance);
      _staticIdMap.Add(rmdId, def.Type);
      _staticNameMap.Add(name, def.Type);
      _typeMap.Add(factoryInstance.GetType(), def);
    }

    /// <summary>
    /// NewInstance gives a generic type only the metadata that the project map holds for its name.
    /// The rmd passed here is used only by GetRecordMetadata when a factory has no name map.
    /// </summary>
    public static void RegisterGeneric(string name, RecordMetadata rmd, Record factoryInstance) {
      RecordDef def = new RecordDef(name, rmd, factoryInstance);
      _genericNameMap.Add(name, def.Type);
      _typeMap.Add(factoryInstance.GetType(), def);
    }

    private static Dictionary<Guid, RecordFactory> _factoryMap = new Dictionary<Guid, RecordFactory>();
    /// <summary>
    /// Created during type initialization while _resolver is still null, and never added to
    /// _factoryMap, so its name map stays null and it resolves static registrations only.
    /// </summary>
    private static RecordFactory _staticFactory = new RecordFactory(System.Guid.Empty, System.Guid.Empty);

    private RecordFactory(Guid firmId, Guid projectId) {
      // A factory with both ids set needs a resolver already registered, or this throws
      // ApplicationException.
      if (firmId != System.Guid.Empty && projectId != System.Guid.Empty && _resolver == null) {
        throw new System.ApplicationException();
      }

      _firmId = firmId;
      _projectId = projectId;
      this.refreshGenericMap();
    }

    /// <summary>
    /// Rebuilds _idMap from each map entry's metadata id, and two entries with the same id make Add
    /// throw. With no resolver, the old maps are left as they are.
    /// </summary>
    private void refreshGenericMap() {
      if (_resolver == null) {
        return;
      }

      _nameMap = _resolver.GetGenericMap(_firmId, _projectId);
      _idMap.Clear();
      if (_nameMap == null) {
        return;
      }

      foreach (KeyValuePair<string, RecordMetadata> kvp in _nameMap) {
        Guid id = lanravan.Guid.Convert(kvp.Value.Id);
        _idMap.Add(id, kvp.Key);
      }
    }

    /// <summary>
    /// Factories are keyed by projectId alone, so firmId matters only when a project's factory is
    /// first created.
    /// </summary>
    public static RecordFactory GetRecordFactory(Guid firmId, Guid projectId) {
      // we create factories on demand, per project, so we can cache the generics
      lock (_factoryMap) {
        RecordFactory retVal;
        if (!_factoryMap.TryGetValue(projectId, out retVal)) {
          retVal = new RecordFactory(firmId, projectId);
          _factoryMap.Add(projectId, retVal);
        }
        return retVal;
      }
    }

    public static RecordFactory GetStaticRecordFactory() {
      return _staticFactory;
    }

    public static void HandleRefresh(Guid projectId) {
      RecordFactory rf;

      if (_factoryMap.TryGetValue(projectId, out rf)) {
        rf.refreshGenericMap();
      }
    }

    class RecordFactoryRefreshHandler : RefreshHandler {
      public void HandleRefresh(Guid projectId) {
        RecordFactory.HandleRefresh(projectId);
      }
    }

    /// <summary>
    /// Generic registrations store Guid.Empty as RmdId, so Guid.Empty counts as registered whenever
    /// any generic type is registered.
    /// </summary>
    public bool TableIdIsRegistered(Guid id) {
      return _idMap.ContainsKey(id) || _typeMap.Any(kvp => kvp.Value.RmdId == id);
    }

    /// <summary>
    /// Returns null when this factory cannot resolve the record's TypeId.
    /// </summary>
    public Record FromProtobuf(lanravan.Record recordPb) {
      Guid typeId = lanravan.Guid.Convert(recordPb.TypeId);

      Record r = NewInstance(typeId);
      if (null != r) {
        r.FromProtobuf(recordPb);
      }
      return r;
    }

    /// <summary>
    /// The class comes from T rather than from recordPb's TypeId.
    /// </summary>
    public T FromSynthetic<T>(lanravan.Record recordPb) where T : Record {
      Record r = NewInstance(typeof(T));
      r.FromProtobuf(recordPb);
      return r as T;
    }

    public Record FromSynthetic(lanravan.Record recordPb, Guid rmdId) {
      Record r = NewInstance(rmdId);
      r.FromProtobuf(recordPb);
      return r;
    }

    public T NewInstance<T>() where T : Record {
      return (T)this.NewInstance(typeof(T));
    }

    /// <summary>
    /// An id found in the project's generic ids resolves through its name before _staticIdMap is
    /// consulted.
    /// </summary>
    private Record NewInstance(Guid rmdId) {
      string name;
      if (_idMap.TryGetValue(rmdId, out name)) {
        return this.NewInstance(name);
      }

      Type type;
      if (_staticIdMap.TryGetValue(rmdId, out type)) {
        return this.NewInstance(type);
      }

      return null;
    }

    private Record NewInstance(string canonicalName) {
      Type type;
      if (_genericNameMap.TryGetValue(canonicalName, out type)) {
        return this.NewInstance(type);
      } else if (_staticNameMap.TryGetValue(canonicalName, out type)) {
        return this.NewInstance(type);
      }

      return null;
    }

    /// <summary>
    /// A generic type yields null when the name map is null or lacks its name.
    /// </summary>
    private Record NewInstance(Type type) {
      RecordDef def;
      if (_typeMap.TryGetValue(type, out def)) {
        if (def.IsGeneric) {
          RecordMetadata rmd;
          if (_nameMap != null && _nameMap.TryGetValue(def.Name, out rmd)) {
            return def.Factory.NewInstance(rmd);
          }
        } else {
          return def.Factory.NewInstance(def.Rmd);
        }
      }

      return null;
    }

    public string GetCanonicalName(RecordMetadata rmd) {
      Guid id = lanravan.Guid.Convert(rmd.Id);
      return this.GetCanonicalName(id);
    }

    /// <summary>
    /// A static type has a name only if it was registered with RegisterStaticWithName. Otherwise
    /// FirstOrDefault gives a default pair whose Key is null, and the method returns String.Empty.
    /// </summary>
    public string GetCanonicalName(Guid id) {
      string name;
      if (_idMap.TryGetValue(id, out name)) {
        return name;
      }

      Type type;
      if (_staticIdMap.TryGetValue(id, out type)) {
        return _staticNameMap.FirstOrDefault(kvp => kvp.Value == type).Key ?? String.Empty; // static names live only here
      }

      return String.Empty;
    }

    public string GetParentType(string childType) {
      Guid? id = this.GetTableId(childType);
      if (id.HasValue) {
        return this.GetParentType(id.Value);
      } else {
        return String.Empty;
      }
    }

    public string GetParentType(RecordMetadata rmd) {
      return this.GetParentType(lanravan.Guid.Convert(rmd.Id));
    }

    /// <summary>
    /// Builds a throwaway instance only to ask for its parent type. Unknown ids and records that
    /// are not a DependentRecord give String.Empty.
    /// </summary>
    public string GetParentType(Guid id) {
      DependentRecord dr = this.NewInstance(id) as DependentRecord;

      if (null != dr) {
        return dr.getParentType();
      }

      return String.Empty;
    }

    public string GetTemplateType(RecordMetadata rmd) {
      Guid id = lanravan.Guid.Convert(rmd.Id);
      return this.GetTemplateType(id);
    }

    public string GetTemplateType(string type) {
      Guid? id = this.GetTableId(type);
      if (id.HasValue) {
        return this.GetTemplateType(id.Value);
      } else {
        return String.Empty;
      }
    }

    public string GetTemplateType(Guid id) {
      TemplatedRecord tr = this.NewInstance(id) as TemplatedRecord;

      if (null != tr) {
        return tr.getTemplateType();
      }

      return String.Empty;
    }

    /// <summary>
    /// _typeMap[type] cannot miss here, because RegisterStaticWithName adds the type to both maps.
    /// </summary>
    public Guid? GetTableId(string canonicalName) {
      RecordMetadata rmd;
      if (_nameMap != null && _nameMap.TryGetValue(canonicalName, out rmd)) {
        return lanravan.Guid.Convert(rmd.Id);
      }

      Type type;
      if (_staticNameMap.TryGetValue(canonicalName, out type)) {
        return _typeMap[type].RmdId;
      }

      return null;
    }

    public Guid GetTableId<T>() where T : Record {
      return GetTableId(typeof(T));
    }

    /// <summary>
    /// An unregistered type throws from GetRecordMetadata. A generic type that the project map
    /// lacks gives Guid.Empty.
    /// </summary>
    private Guid GetTableId(Type type) {
      RecordMetadata rmd = this.GetRecordMetadata(type);

      if (null != rmd) {
        return lanravan.Guid.Convert(rmd.Id);
      }

      return System.Guid.Empty;
    }

    public RecordMetadata GetRecordMetadata(string canonicalName) {
      RecordMetadata rmd;
      if (_nameMap != null && _nameMap.TryGetValue(canonicalName, out rmd)) {
        return rmd;
      }

      Type type;
      if (_staticNameMap.TryGetValue(canonicalName, out type)) {
        return _typeMap[type].Rmd;
      }

      return null;
    }

    public RecordMetadata GetRecordMetadata<T>() where T : Record {
      return this.GetRecordMetadata(typeof(T));
    }

    /// <summary>
    /// For a generic type with a name map, the map decides, and a missing name gives null.
    /// </summary>
    private RecordMetadata GetRecordMetadata(Type type) {
      RecordDef def;
      if (_typeMap.TryGetValue(type, out def)) {
        if (def.IsGeneric && _nameMap != null) {
          RecordMetadata rmd = null;
          _nameMap.TryGetValue(def.Name, out rmd);
          return rmd;
        }

        return def.Rmd;
      }

      throw new System.ArgumentException("Unknown record type");
    }
  }

  #endregion
}
