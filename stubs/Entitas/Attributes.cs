// Stand-in for Entitas' code-generation attributes: markers only, read by nothing at run time except PostConstructor (Contexts calls those methods).
using System;

namespace Entitas.CodeGeneration.Attributes
{
    public abstract class ContextAttribute : Attribute
    {
        public readonly string contextName;

        protected ContextAttribute(string contextName)
        {
            this.contextName = contextName;
        }
    }

    public class CustomContextAttribute : ContextAttribute
    {
        public CustomContextAttribute(string contextName) : base(contextName)
        {
        }
    }

    public class UniqueAttribute : Attribute
    {
    }

    public class UniquePrefixAttribute : Attribute
    {
        public readonly string prefix;

        public UniquePrefixAttribute(string prefix)
        {
            this.prefix = prefix;
        }
    }

    public class EntityIndexAttribute : Attribute
    {
    }

    public class PrimaryEntityIndexAttribute : Attribute
    {
    }

    public class PostConstructorAttribute : Attribute
    {
    }
}
