// Stands in for Stimulsoft Reports (report engine versions). Our own code, not the vendor's library.
namespace Stimulsoft.Report.Engine
{
    public enum StiEngineVersion
    {
        EngineV1,
        EngineV2
    }
}
