/*
 * Feeds each collection helper a short fixed input and compares what it yields. The cases are
 * first-seen order, dropped repeats and reverse walking of the unique list; key order in the
 * ordered dictionary; removal during a walk of the thread-safe dictionary; the XML string round
 * trip; sorting at every level of a tree; and subscription of events by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
    public class CollectionsTests
    {
        [Fact]
        public void UniqueLinkedListKeepsFirstOrderDropsRepeatsAndCanRunBackwards()
        {
            var list = new UniqueLinkedList<string>();
            foreach (string s in new[] { "b", "a", "b", "c", "a" })
                list.Add(s);
            // Input b, a, b, c, a keeps only first sightings, so the order is b, a, c.
            Assert.Equal(new[] { "b", "a", "c" }, list.ToArray());
            list.Reverse = true;
            var walked = new List<string>();
            foreach (string s in list)
                walked.Add(s);
            Assert.Equal(new[] { "c", "a", "b" }, walked);
            // A LINQ walk through the IEnumerable interface follows Reverse as well.
            Assert.Equal(new[] { "c", "a", "b" }, ((IEnumerable<string>)list).Select(s => s));
            Assert.True(list.Remove("a"));
            Assert.DoesNotContain("a", list);
        }

        [Fact]
        public void OrderedAndThreadSafeDictionaries()
        {
            var ordered = new OrderedDictionary<string, int>();
            ordered.Add("z", 1);
            // The indexer appends a new key like a; on the existing key z it changes the value
            // from 1 to 3 without moving z.
            ordered["a"] = 2;
            ordered["z"] = 3;
            ordered.Add("m", 4);
            Assert.Equal(new[] { "z", "a", "m" }, ordered.Keys);
            Assert.Equal(new[] { 3, 2, 4 }, ordered.Values);
            ordered.Remove("a");
            Assert.Equal(new[] { "z", "m" }, ordered.Select(p => p.Key));

            // Values is a copy: removing while walking it does not break the walk.
            var safe = new ThreadSafeDictionary<int, string>();
            for (int i = 0; i < 5; i++)
                safe[i] = "v" + i;
            foreach (string v in safe.Values)
                safe.Remove(int.Parse(v.Substring(1)));
            Assert.Empty(safe);
        }

        [Fact]
        public void SerializableDictionaryRoundTripsThroughItsXmlString()
        {
            var folders = new SerializableDictionary<string, string>();
            folders.Add("service A", @"C:\templates\a");
            // A key with angle brackets and an empty value check that escaping and empty content
            // survive the XML.
            folders.Add("service <B>", "");
            var read = new SerializableDictionary<string, string>();
            read.Deserialize(folders.Serialize());
            Assert.Equal(2, read.Count);
            Assert.Equal(@"C:\templates\a", read["service A"]);
            Assert.Equal("", read["service <B>"]);
        }

        [Fact]
        public void TreeSortsEveryLevelAndAnswersChildrenContains()
        {
            var root = new Tree<string> { Content = "root" };
            var b = new Tree<string> { Content = "b" };
            b.AddChild(new Tree<string> { Content = "y" });
            b.AddChild(new Tree<string> { Content = "x" });
            root.AddChild(b);
            root.AddChild(new Tree<string> { Content = "a" });
            // Sort works at every level: root's children become a then b, and b's become x then y.
            root.Sort(StringComparer.Ordinal);
            Assert.Equal("a", root.GetChild(0).Content);
            Assert.Equal(new[] { "x", "y" }, root.GetChild(1).Children.Select(c => c.Content));
            Assert.True(root.ChildrenContains("b"));
            // ChildrenContains looks at direct children only, and x is a grandchild.
            Assert.False(root.ChildrenContains("x"));
        }

        private class Source
        {
            public event EventHandler Changed;
            public void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
        }

        [Fact]
        public void EventsManagerUnsubscribesByNameAndOnDispose()
        {
            var source = new Source();
            int calls = 0;
            var manager = new EventsManager();
            manager.Register(source, "Changed", new EventHandler((s, e) => calls++));
            source.Raise();
            // Unregister removes the handler by the event name alone, so the second Raise is not
            // counted.
            manager.Unregister(source, "Changed");
            source.Raise();
            Assert.Equal(1, calls);

            manager.Register(source, "Changed", new EventHandler((s, e) => calls++));
            // Dispose drops the handlers still registered, so calls stays at 1; an event name the
            // source does not have throws ArgumentException.
            manager.Dispose();
            source.Raise();
            Assert.Equal(1, calls);
            Assert.Throws<ArgumentException>(() => manager.Register(source, "Missing", new EventHandler((s, e) => { })));
        }
    }
}
