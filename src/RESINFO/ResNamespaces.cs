// Namespaces that some files name in their using lines but take nothing from: the tables
// src/RESINFO/EquipData.cs, EvolutionData.cs, ExchangeActivity.cs, LimitActivitySetting.cs, and
// src/ResourceManager.cs (GetData).
namespace RESCOMMON { }
namespace driver { }
namespace protocol { }
namespace tsf4g.tde4unity { }
namespace GetData { }
