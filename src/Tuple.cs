/*
 * Defines nine sealed, immutable two-value holders with identical code. Each stores a Number and a
 * Name in readonly fields set by its constructor, compares by value, hashes both values and prints
 * as "{ Number = x, Name = y }". Equality requires the exact same class and type arguments, so a
 * NumberNamePair2 never equals a NumberNameRecord2 holding the same values. Debugger attributes
 * hide the backing fields and step over the members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Fields are fixed at construction, and equality and hashing depend on both values, so an instance
/// can serve as a dictionary key as long as the values it holds do not themselves change.
/// </summary>
internal sealed class NumberNameRecord2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameRecord2(T0 Number, T1 Name)
    {
        // Here Number and Name are the constructor parameters, which hide the same-named
        // properties, so these lines copy the arguments into the fields.
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        // as yields null for a null argument or any other type, including another pair class with
        // identical values, so Equals returns false in those cases.
        var tuple = value as NumberNameRecord2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Readonly fields and getter-only properties mean a pair cannot change after construction; a
/// different value needs a new instance.
/// </summary>
internal sealed class NumberNamePair2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNamePair2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        var tuple = value as NumberNamePair2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    /// <summary>
    /// Combines hashes as (seed * -1521134295 + hash of Number) * -1521134295 + hash of Name.
    /// Number is folded in before Name, so (1, 2) and (2, 1) usually hash differently; the default
    /// comparer gives 0 for a null value.
    /// </summary>
    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Entry with the shared pair behaviour; null values are allowed in both positions and are handled
/// by Equals, GetHashCode and ToString.
/// </summary>
internal sealed class NumberNameEntry2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameEntry2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        // Each value is compared with EqualityComparer<T>.Default, which uses IEquatable<T> when T
        // implements it and Object.Equals otherwise; two null values count as equal.
        var tuple = value as NumberNameEntry2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        // A null value prints as nothing: m0?.ToString() gives null, which string.Format renders
        // empty, so (7, null) prints "{ Number = 7, Name =  }". The doubled braces become literal
        // braces.
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Holds one Number and one Name; there are no setters, so a changed value needs a new instance.
/// </summary>
internal sealed class NumberNameItem2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    /// <summary>
    /// DebuggerHidden keeps the debugger from stopping inside this constructor, as with the other
    /// members that carry it; stepping passes over them.
    /// </summary>
    [DebuggerHidden]
    public NumberNameItem2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        var tuple = value as NumberNameItem2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

internal sealed class NumberNameValue<T0, T1>
{
    /// <summary>
    /// DebuggerBrowsable Never hides this field in debugger variable views; the value still appears
    /// through the Number property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameValue(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        var tuple = value as NumberNameValue<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    /// <summary>
    /// The product of the two constants is computed inside unchecked, so it wraps instead of
    /// raising a compile-time overflow error on the constant expression.
    /// </summary>
    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Box with the shared pair behaviour; both type arguments are part of its identity for equality.
/// </summary>
internal sealed class NumberNameBox2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameBox2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        // A NumberNameBox2<int, string> never equals a NumberNameBox2<long, string>, even when the
        // numbers match, because as fails across type arguments.
        var tuple = value as NumberNameBox2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        // m0.ToString() is called without a format provider, so a numeric Number prints in the
        // current culture's format, for example 1.5 may appear as 1,5.
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Equals and GetHashCode must stay consistent: equal slots must hash alike, which holds because
/// both use the same comparers on the same two fields.
/// </summary>
internal sealed class NumberNameSlot2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameSlot2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        // The checks short-circuit, so Name's comparer runs only when the type matches and the
        // Numbers are equal.
        var tuple = value as NumberNameSlot2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// This is a reference type, so a cell variable can be null: cell.Equals(null) returns false, but
/// calling Equals on a null cell throws.
/// </summary>
internal sealed class NumberNameCell2<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameCell2(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        var tuple = value as NumberNameCell2<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        // Both hash calls go through the generic EqualityComparer<T>.Default, so a value-typed
        // Number is hashed without boxing.
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}

/// <summary>
/// Wraps a Number and a Name where a value-equal, printable pair is needed; the getters return the
/// stored values directly.
/// </summary>
internal sealed class NumberNameHolder<T0, T1>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m1;

    public T0 Number
    {
        get { return m0; }
    }

    public T1 Name
    {
        get { return m1; }
    }

    [DebuggerHidden]
    public NumberNameHolder(T0 Number, T1 Name)
    {
        m0 = Number;
        m1 = Name;
    }

    [DebuggerHidden]
    public override bool Equals(object value)
    {
        var tuple = value as NumberNameHolder<T0, T1>;
        return tuple != null
               && EqualityComparer<T0>.Default.Equals(m0, tuple.m0)
               && EqualityComparer<T1>.Default.Equals(m1, tuple.m1);
    }

    [DebuggerHidden]
    public override int GetHashCode()
    {
        // A holder of (null, null) hashes the same as any other class here holding (null, null),
        // since all use the same seed and multiplier; Equals still tells them apart by type.
        return (unchecked(-1926492752 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(m0)) * -1521134295
                + EqualityComparer<T1>.Default.GetHashCode(m1));
    }

    [DebuggerHidden]
    public override string ToString()
    {
        // A new object array is allocated on each call to pass the two strings; the output has the
        // form "{ Number = 3, Name = b }".
        return string.Format((IFormatProvider)null, "{{ Number = {0}, Name = {1} }}", new object[]
        {
            m0?.ToString(),
            m1?.ToString()
        });
    }
}
