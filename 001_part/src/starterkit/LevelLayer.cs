using System;
using System.Collections.Generic;

/// One layer of the level: a clip placed by the camera, holding (bottom to top) the effects
/// below the actors, the actors, and the effects above them; and, per team, the collision circles
/// of the actors living in it.
[Serializable]
public class LevelLayer : MovieClip
{
	private MetaLayer _metaLayer;
	private Game _context;
	private MovieClip _below;
	private MovieClip _actors;
	private MovieClip _above;
	private Dictionary<float, List<Circle>> _teams = new Dictionary<float, List<Circle>>();

	public LevelLayer(MetaLayer metaLayer, Game context)
	{
		_metaLayer = metaLayer;
		_context = context;
		name = metaLayer == null ? "" : metaLayer.name;
		visible = metaLayer == null || metaLayer.isDrawable;
		_below = new MovieClip();
		_actors = new MovieClip();
		_above = new MovieClip();
		addChild(_below);
		addChild(_actors);
		addChild(_above);
	}

	public MetaLayer metaLayer
	{
		get { return _metaLayer; }
	}

	public Game context
	{
		get { return _context; }
	}

	/// The layer of the running level made for metaLayer; the action layer when there is none.
	public static LevelLayer Find(Game context, MetaLayer metaLayer)
	{
		LevelLayer[] layers = context.layers;
		for (int i = 0; i < layers.Length; i++)
		{
			if (layers[i].metaLayer == metaLayer) return layers[i];
		}
		return context.actionLayer;
	}

	public void AddActorVisual(DisplayObject v)
	{
		_actors.addChild(v);
	}

	/// containerId: GameEffectContainerId.BELOW or ABOVE.
	public void AddEffectVisual(DisplayObject v, int containerId)
	{
		(containerId == GameEffectContainerId.BELOW ? _below : _above).addChild(v);
	}

	public void RemoveVisual(DisplayObject v)
	{
		if (v != null && v.parent != null && (v.parent == _below || v.parent == _actors || v.parent == _above))
			v.parent.removeChild(v);
	}

	public void AddTeamCollision(Circle c, float team)
	{
		List<Circle> list;
		if (!_teams.TryGetValue(team, out list))
		{
			list = new List<Circle>();
			_teams[team] = list;
		}
		if (!list.Contains(c)) list.Add(c);
	}

	public void RemoveTeamCollision(Circle c, float team)
	{
		List<Circle> list;
		if (_teams.TryGetValue(team, out list)) list.Remove(c);
	}

	/// A copy of the team's circles.
	public Circle[] GetTeamCollision(float team)
	{
		List<Circle> list;
		return _teams.TryGetValue(team, out list) ? list.ToArray() : new Circle[0];
	}

	internal void RemoveDestroyedCollisions()
	{
		foreach (List<Circle> list in _teams.Values)
			list.RemoveAll(delegate(Circle c) { return !c.isInit; });
	}

	/// One frame (after the managers): the layer's collision bookkeeping.
	public virtual void Update()
	{
		PhysicManager.getinstance().UpdateLayer(this);
	}

	/// The level is over: empties the layer.
	public virtual void Destroy()
	{
		_teams.Clear();
		while (_below.numChildren > 0) _below.removeChildAt(0);
		while (_actors.numChildren > 0) _actors.removeChildAt(0);
		while (_above.numChildren > 0) _above.removeChildAt(0);
	}
}
