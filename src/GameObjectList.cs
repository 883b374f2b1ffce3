/*
 * Add makes this list the parent of each child, so a child's GlobalPosition is offset by the
 * list's own. Visibility only gates Draw: a hidden list still passes on input, updates and resets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

/// <summary>
/// A game object made of others: it hands every call on to its children in the order added.
/// </summary>
public class GameObjectList : GameObject
{
    protected List<GameObject> children;

    public GameObjectList(int layer = 0, string id = "") : base(layer, id)
    {
        children = new List<GameObject>();
    }

    public List<GameObject> Children
    {
        get { return children; }
    }

    public void Add(GameObject obj)
    {
        obj.Parent = this;
        children.Add(obj);
    }

    public void Remove(GameObject obj)
    {
        // The removed child keeps this list as its Parent.
        children.Remove(obj);
    }

    public override void HandleInput(InputHelper inputHelper)
    {
        foreach (GameObject obj in children)
            obj.HandleInput(inputHelper);
    }

    public override void Update(GameTime gameTime)
    {
        // Children must not add to or remove from this list during the pass, since enumerating a
        // List that changes throws InvalidOperationException.
        foreach (GameObject obj in children)
            obj.Update(gameTime);
    }

    public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        if (!visible)
            return;
        foreach (GameObject obj in children)
            obj.Draw(gameTime, spriteBatch);
    }

    public override void Reset()
    {
        base.Reset();
        foreach (GameObject obj in children)
            obj.Reset();
    }
}
