/*
 * Declares three assembly-level attribute classes with the same name and shape, one each in
 * namespaces c, j and d, plus three member-less classes under modopts. Each attribute may be
 * applied several times to one assembly.
 */
namespace vc
{
    namespace cppcli
    {
        namespace attributes
        {
            namespace c
            {
                using System;

                [AttributeUsage(
                    AttributeTargets.Assembly,
                    AllowMultiple = true)]
                internal class CppInlineNamespaceAttribute : Attribute
                {
                    /// <summary>
                    /// The name argument is accepted and discarded, so an applied attribute exposes
                    /// no value at run time beyond its presence.
                    /// </summary>
                    public CppInlineNamespaceAttribute(string name)
                    {
                    }
                }
            }
        }
    }
}

namespace vc
{
    namespace cppcli
    {
        namespace modopts
        {
            /// <summary>
            /// These three classes have no members, so they can only be used as type names, for
            /// example in typeof.
            /// </summary>
            internal class IsChar16_t
            {
            }

            internal class IsChar32_t
            {
            }

            internal class ThisPointer
            {
            }
        }
    }
}

namespace vc
{
    namespace cppcli
    {
        namespace attributes
        {
            namespace j
            {
                using System;

                [AttributeUsage(
                    AttributeTargets.Assembly,
                    AllowMultiple = true)]
                internal class CppInlineNamespaceAttribute : Attribute
                {
                    /// <summary>
                    /// Same as the other two constructors: the name is not stored, so instances in
                    /// c, j and d cannot be told apart except by their namespace.
                    /// </summary>
                    public CppInlineNamespaceAttribute(string name)
                    {
                    }
                }
            }
        }
    }
}

namespace vc
{
    namespace cppcli
    {
        namespace attributes
        {
            namespace d
            {
                using System;

                [AttributeUsage(
                    AttributeTargets.Assembly,
                    AllowMultiple = true)]
                internal class CppInlineNamespaceAttribute : Attribute
                {
                    public CppInlineNamespaceAttribute(string name)
                    {
                    }
                }
            }
        }
    }
}
