// Stands in for H3VR and its mod loaders: BepInEx, Stratum and OtherLoader.
using System.Collections;

// Runs the plugin's runtime stage to its end; both OtherLoader handlers only print their name and
// each path.
var ctx = new Stratum.IStageContext<IEnumerator>();
foreach (var name in new[] { "item_data", "item_unordered_late" })
    ctx["h3vr.otherloader/" + name] = path => { Console.WriteLine(name + " " + path); return null!; };
for (var run = new Plugin().OnRuntime(ctx); run.MoveNext();) { }

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency(string guid) : Attribute;
}

namespace UnityEngine { }

namespace Stratum
{
    public struct Empty;

    public class IStageContext<TRet> : Dictionary<string, Func<string, TRet>>;

    public abstract class StratumPlugin
    {
        public abstract void OnSetup(IStageContext<Empty> ctx);
        public abstract IEnumerator OnRuntime(IStageContext<IEnumerator> ctx);
    }
}

namespace Stratum.Jobs
{
    public class AssetPipeline<TRet>(IStageContext<TRet> ctx) : List<TRet>
    {
        public void AddAsset(string plugin, string name, string path) => Add(ctx[plugin + "/" + name](path));
    }
}
