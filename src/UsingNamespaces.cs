// Namespaces that some files name in their using lines but take nothing from: the tables
// src/RESINFO/EquipData.cs, EvolutionData.cs, ExchangeActivity.cs, LimitActivitySetting.cs;
// src/ResourceManager.cs (GetData); src/ActivityProfile.cs, AttrProperty.cs, BloodCopyProfile.cs
// (PVPMsgData); src/HeroBaseInfo.cs (Games.GlobeDefine, JaldeLio.Table).
namespace RESCOMMON { }
namespace driver { }
namespace protocol { }
namespace tsf4g.tde4unity { }
namespace GetData { }
namespace PVPMsgData { }
namespace Games.GlobeDefine { }
namespace JaldeLio.Table { }
