// Namespaces that some table files name in their using lines (src/RESINFO/EquipData.cs,
// EvolutionData.cs, ExchangeActivity.cs, LimitActivitySetting.cs) but take nothing from.
namespace RESCOMMON { }
namespace driver { }
namespace protocol { }
namespace tsf4g.tde4unity { }
