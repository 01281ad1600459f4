/*
 * Indexes model rows by their `Model` string and tracks which spawn pool type each model uses.
 * Rows whose `PoolType` is not the default `SpawnType.Model` are recorded at load time.
 * `SetPoolType` can record more at run time, but never changes a type once it is recorded. Lookups
 * fall back to null, false or `SpawnType.Model` when a key is missing or before the dictionaries
 * exist.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ModelConfigCategory : ACategory<ModelConfig>
    {
	    private Dictionary<string, ModelConfig> m_Configs;
	    private Dictionary<string, SpawnType> m_PoolTypes;
	    public static ModelConfigCategory Instance;
		
	    protected override void OnInitialized()
	    {
		    m_Configs = new Dictionary<string, ModelConfig>();
		    m_PoolTypes = new Dictionary<string, SpawnType>();
		    base.OnInitialized();
		    
		    dict.Foreach((_, value) =>
		    {
			    // `Add` throws if two rows share a `Model` string.
			    m_Configs.Add(value.Model, value);
			    if (value.PoolType != SpawnType.Model)
			    {
				    m_PoolTypes[value.Model] = value.PoolType;
			    }
		    });
	    }

	    public ModelConfig GetConfig(string key)
	    {
		    if (m_Configs != null && m_Configs.TryGetValue(key, out var value))
		    {
			    return value;
		    }
		    return null;
	    }

	    public bool ExistConfig(string key)
	    {
		    if (m_Configs != null && m_Configs.ContainsKey(key))
		    {
			    return true;
		    }
		    return false;
	    }

	    /// <summary>
	    /// Keys with no recorded type count as `SpawnType.Model`.
	    /// </summary>
	    public SpawnType GetPoolType(string key)
	    {
		    if (m_PoolTypes != null && m_PoolTypes.ContainsKey(key))
		    {
			   return m_PoolTypes[key];
		    }
			
		    return SpawnType.Model;
	    }

	    /// <summary>
	    /// The first type recorded for a key wins. Setting the same type again does nothing, and a
	    /// different type is rejected with a logged error while the stored one stays.
	    /// </summary>
	    public void SetPoolType(string key, SpawnType type)
	    {
		    if (m_PoolTypes.ContainsKey(key))
		    {
			    if (m_PoolTypes[key] != type)
			    {
				    Log.Error($"[{key}]尝试设置不同的池类型：{m_PoolTypes[key]} > {type}");
				    return;
			    }
		    }
		    else
		    {
			    m_PoolTypes[key] = type;
		    }
	    }

	    public override Type ConfigType => typeof(ModelConfig);

	    public override string ConfigFile => "ModelConfig";

	    public override void EndInit()
	    {
		    base.EndInit();
		    // Set only after the base `EndInit` completes.
		    Instance = this;
	    }
    }
}
