// Stand-in for the platform (not in the repository): validation errors, one message per object and path.
using System.Collections;
using System.Collections.Generic;
using PriteTra.Expression;

namespace PriteTra.Common
{
    public class ValidateError
    {
        internal ValidateError(BaseObject obj, Path path, string message)
        {
            Object = obj;
            Path = path;
            Message = message;
        }

        public BaseObject Object { get; }
        public Path Path { get; }
        public string Message { get; internal set; }
    }

    public class ValidateErrorsCollection : IEnumerable<ValidateError>
    {
        private readonly List<ValidateError> errors = new List<ValidateError>();

        /// <summary>The message for the object's path (null when none); setting one replaces the old.</summary>
        public string this[BaseObject obj, ILexem path]
        {
            get { return Find(obj, Path.From(path))?.Message; }
            set
            {
                var p = Path.From(path);
                var error = Find(obj, p);
                if (error != null)
                    error.Message = value;
                else
                    errors.Add(new ValidateError(obj, p, value));
            }
        }

        /// <summary>The message for the object's attribute of that name.</summary>
        public string this[BaseObject obj, string attribute]
        {
            get { return this[obj, new StepString(attribute)]; }
            set { this[obj, new StepString(attribute)] = value; }
        }

        public int Count => errors.Count;

        /// <summary>There is an error for the object's path.</summary>
        public bool Contains(BaseObject obj, ILexem path) => Find(obj, Path.From(path)) != null;

        /// <summary>Drops the message for the object's attribute.</summary>
        public void RemoveErrorMessage(BaseObject obj, string attribute)
        {
            var p = new Path(new StepString(attribute));
            errors.RemoveAll(e => ReferenceEquals(e.Object, obj) && e.Path.Equals(p));
        }

        public void Join(ValidateErrorsCollection other)
        {
            if (other != null)
                foreach (var e in other)
                    this[e.Object, e.Path] = e.Message;
        }

        private ValidateError Find(BaseObject obj, Path path) => errors.Find(e => ReferenceEquals(e.Object, obj) && e.Path.Equals(path));

        public IEnumerator<ValidateError> GetEnumerator() => errors.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
