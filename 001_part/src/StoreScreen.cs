/*
 * Reuses the Shop2Screen layout as a store that shows only the extra tab, placed at the inventory
 * tab's x. Its points label shows "$" plus the player's total gold, formatted by
 * Utils.PutVirgules.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StoreScreen : Shop2Screen
{
	public StoreScreen()
	{
	}

	public override void Init(MetaObject metaInfo, Game context)
	{
		base.Init(metaInfo, context);
		SelectButton(extraBtn);
		plusBtn.visible = false;
		inventoryBtn.visible = false;
		shopBtn.visible = false;
		shipBtn.visible = false;
		extraBtn.x = inventoryBtn.x;
		optionsBtn.visible = false;
	}

	public override void Refresh()
	{
		base.Refresh();
		ptsTxt.text = RuntimeServices.op_Addition("$", Utils.PutVirgules(SK_GameProgress.getgameProgess().goldTotal));
	}
}
