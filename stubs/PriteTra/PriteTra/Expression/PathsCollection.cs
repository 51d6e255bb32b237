// Stand-in for the platform (not in the repository): a set of paths kept as a tree of steps, as the
// attributes to fetch or return. Adding a path adds each of its prefixes; GetCollection(step) is the
// subtree under a step, so what is added to it is added under that step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PriteTra.Expression
{
    public partial class PathsCollection : Lexem, IEnumerable<Path>
    {
        /// <summary>The values at each path of the collection.</summary>
        public override object Evaluate(object obj, object parameters) => this.Select(p => p.Evaluate(obj, parameters)).ToList();

        private readonly List<ILexem> steps = new List<ILexem>();
        private readonly List<PathsCollection> children = new List<PathsCollection>();

        /// <summary>The paths of the list.</summary>
        public PathsCollection(PathsList paths) : this(paths.Cast<ILexem>().ToArray())
        {
        }

        public PathsCollection(params ILexem[] paths)
        {
            foreach (var p in paths)
                Add(p);
        }

        /// <summary>A copy of the other collection's paths.</summary>
        public PathsCollection(PathsCollection paths)
        {
            Add(paths);
        }

        /// <summary>Adds a step or a path.</summary>
        public void Add(ILexem path)
        {
            GetCollection(path);
        }

        /// <summary>Adds every path of the other collection.</summary>
        public void Add(PathsCollection paths)
        {
            foreach (var p in paths)
                Add(p);
        }

        /// <summary>The paths under the step or path (added when missing).</summary>
        public PathsCollection GetCollection(ILexem path)
        {
            var node = this;
            foreach (var step in Path.From(path).Steps)
            {
                int i = node.steps.IndexOf(step);
                if (i < 0)
                {
                    node.steps.Add(step);
                    node.children.Add(new PathsCollection());
                    i = node.steps.Count - 1;
                }
                node = node.children[i];
            }
            return node;
        }

        public bool Contains(ILexem path)
        {
            var node = this;
            foreach (var step in Path.From(path).Steps)
            {
                int i = node.steps.IndexOf(step);
                if (i < 0)
                    return false;
                node = node.children[i];
            }
            return true;
        }

        /// <summary>The number of paths, prefixes included.</summary>
        public int Count => this.Count();

        /// <summary>The first steps of the paths.</summary>
        public IEnumerable<ILexem> Roots() => steps;

        public IEnumerator<Path> GetEnumerator()
        {
            for (int i = 0; i < steps.Count; i++)
            {
                yield return new Path(steps[i]);
                foreach (var sub in children[i])
                    yield return new Path(steps[i], sub);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace PriteTra.Expression
{
    /// <summary>Paths in order (e.g. the keys a list is sorted by).</summary>
    public partial class PathsList : List<Path>
    {
        public PathsList(params Path[] paths) : base(paths) { }

        /// <summary>Adds the path of a step (or of a path).</summary>
        public void Add(ILexem lexem) => base.Add(Path.From(lexem));
    }
}
