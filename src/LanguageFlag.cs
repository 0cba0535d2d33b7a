/*
 * Shows the selected language as a flag that shrinks to zero over 0.3 s, swaps its texture region,
 * and grows back. Its first flag comes from TextManager.selected_language_id.
 */
using UnityEngine;

public class LanguageFlag : MonoBehaviour {

	private FastGUITextureC flag;
	public FastGUITextureC[] Flags;
	private int new_flag;
	
	// Use this for initialization
	void Start () 
	{
		flag = GetComponent<FastGUITextureC>();
		ChangeFlag(TextManager.selected_language_id);
	}
	
	public void ChangeFlag(int flag)
	{
		new_flag = flag;
		
		GoTweenChain tc = new GoTweenChain();
		GoTween gt = new GoTween(transform, 0.3F, new GoTweenConfig().scale(Vector3.zero, false).setEaseType(GoEaseType.CubicIn));
		// The swap handler runs after both tweens, so the region is set while the flag is hidden
		// and again once it is full size.
		gt.setOnCompleteHandler(onChageFlag);
		GoTween gtr = new GoTween(transform, 0.3F, new GoTweenConfig().scale(Vector3.one, false).setEaseType(GoEaseType.CubicOut));
		gtr.setOnCompleteHandler(onChageFlag);
		
		tc.append(gt);
		tc.append(gtr);
		tc.play();
		
		
	}
	
	void onChageFlag(AbstractGoTween tween)
	{
		this.flag.UvStart = Flags[new_flag].UvStart;
		this.flag.UvEnd = Flags[new_flag].UvEnd;
		this.flag.UpdateUVs();
	}
	
}
