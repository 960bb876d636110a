/*
 * Registers two otherloader assets during the runtime stage. OnRuntime wraps the stage context in
 * a pipeline, adds the item_data asset and then the item_unordered_late asset, and returns the
 * pipeline's enumerator as the stage's result.
 */
using BepInEx;
using Stratum;
using Stratum.Jobs;
using UnityEngine;

[BepInPlugin("TordaLio-MP443_Grach", "MP443 Grach", "1.2.0")]
[BepInDependency("h3vr.stratum")]
[BepInDependency("h3vr.otherloader")]
public sealed class Plugin : StratumPlugin
{
    /// <summary>
    /// The setup stage does no work, because every asset is registered in OnRuntime.
    /// </summary>
    public override void OnSetup(IStageContext<Empty> ctx) { }

    public override System.Collections.IEnumerator OnRuntime(IStageContext<System.Collections.IEnumerator> ctx)
    {
        var pipeline = new AssetPipeline<System.Collections.IEnumerator>(ctx);
        RegisterItemData(pipeline);
        RegisterLateItems(pipeline);
        return pipeline.GetEnumerator();
    }

    internal void RegisterItemData(AssetPipeline<System.Collections.IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_data", "any_grach");
    }

    internal void RegisterLateItems(AssetPipeline<System.Collections.IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_unordered_late", "late_any_grach");
    }
}
