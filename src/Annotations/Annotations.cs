using System;

namespace SiteLayoutVisualizer.Annotations
{
    /// <summary>
    /// Condition kinds an assertion method can check on its argument.
    /// </summary>
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2, 
        IS_NOT_NULL = 3,
    }

    /// <summary>
    /// Shows access operation of the object
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// Value 6 includes the ModifyExistingContent bit (2) plus bit 4.
        /// </summary>
        UpdatedContent = 6,
    }

    /// <summary> Instructs ReSharper to mark the object as being used already: although ReSharper is smart to detect usages of the object, there might be cases, such as reflection calling of instances created by xml binding. This saves ReSharper from the hints of object unused/redundant </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combination 7 marks access, assignment and fixed-signature instantiation together.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>Using the entity somewhere, thus bypasses the 'value never used' check.</summary>
        Access = 1,

        /// <summary>The entity is assigned somewhere, thus bypasses the 'assigned but not used' (or '...never used') check.</summary>
        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// Specifies what other code entities will implicitly use the object. Modifies the behaviour of <c>ImplicitUseKindFlags</c>
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Defaults to marking only the entity itself, not its members.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }

    /// <summary>
    /// Marks a method that raises PropertyChanged for the property whose name it is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
