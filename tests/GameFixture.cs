using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework.Input;

namespace Arkanoid.Tests
{
    /// <summary>
    /// The one game a process may hold, loaded as Program loads it. MonoGame only takes calls from
    /// the thread that made the game, so every test runs its body on that thread through On.
    /// </summary>
    public sealed class GameFixture : IDisposable
    {
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public Arkanoid Game;
        public object LoadedState;

        public GameFixture()
        {
            new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true }.Start();
            On(() =>
            {
                Game = new Arkanoid();
                // A slow tick still makes one update, so each Frame is one pass of the game loop.
                Game.MaxElapsedTime = Game.TargetElapsedTime;
                Game.RunOneFrame();
                LoadedState = Field(GameEnvironment.GameStateManager, "currentGameState");
            });
        }

        public void On(Action test)
        {
            Exception failure = null;
            using ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { test(); } catch (Exception e) { failure = e; } done.Set(); });
            done.Wait();
            if (failure != null)
                ExceptionDispatchInfo.Throw(failure);
        }

        /// <summary>
        /// One pass of the game loop with these keys held, as the keyboard would report them.
        /// </summary>
        public void Frame(params Keys[] keys)
        {
            typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new List<Keys>(keys));
            Game.ResetElapsedTime();
            Game.Tick();
        }

        public static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(obj);
        }

        public void Dispose()
        {
            On(() => Game.Dispose());
            work.CompleteAdding();
        }
    }
}
