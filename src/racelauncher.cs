/*
 * Reads a race scene name saved in PlayerPrefs under "racename", waits one second, then loads the
 * level with that name. Start hands Unity an enumerator whose MoveNext moves through these steps,
 * keeping the name on the owning component between them.
 */
using System;

[Serializable]
public class racelauncher : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set on the first step of Start and read one second later.
	/// </summary>
	private string racename;
	
	public racelauncher()
	{
	}
	
	public virtual System.Collections.IEnumerator Start()
	{
		return new racelauncher.StartGenerator(this).GetEnumerator();
	}
	
	public virtual void Main()
	{
	}
	
	[Serializable]
	internal sealed class StartGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal racelauncher self;
		
		public StartGenerator(racelauncher self_)
		{
			this.self = self_;
		}
		
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new racelauncher.StartGenerator.StartEnumerator(this.self);
		}
		
		[Serializable]
		internal sealed class StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal racelauncher self;
			
			public StartEnumerator(racelauncher self_)
			{
				this.self = self_;
			}
			
			public override bool MoveNext()
			{
				// State 2 means the wait has passed and state 1 means finished. Any other state is
				// the first call.
				switch (this._state)
				{
				default:
					this.self.racename = UnityEngine.PlayerPrefs.GetString("racename");
					return this.Yield(2, new UnityEngine.WaitForSeconds(1));
				case 2:
					// The name was read before the wait, so a change to "racename" during that
					// second is not picked up.
					UnityEngine.Application.LoadLevel(this.self.racename);
					this.YieldDefault(1);
					break;
				case 1:
					break;
				}
				return false;
			}
		}
	}
}
