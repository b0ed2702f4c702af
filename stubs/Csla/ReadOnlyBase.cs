// Stand-in for CSLA .NET's read-only business object (Csla.ReadOnlyBase<T>), written for this project.
using System;
using System.Linq.Expressions;

namespace Csla
{
    /// <summary>
    /// Read-only object of type T: managed properties loaded by its data portal methods.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyBase<T> : Core.ManagedObjectBase
        where T : ReadOnlyBase<T>
    {
        /// <summary>
        /// Each overload only builds a PropertyInfo; unlike CSLA, nothing is recorded per type, so
        /// registering one name twice raises no error.
        /// </summary>
        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression));

        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression, string friendlyName)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression), friendlyName);

        protected static PropertyInfo<P> RegisterProperty<P>(Expression<Func<T, object>> propertyLambdaExpression, RelationshipTypes relationship)
            => new PropertyInfo<P>(Core.PropertyInfoManager.GetName(propertyLambdaExpression), null, relationship);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName)
            => new PropertyInfo<P>(propertyName);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName, string friendlyName)
            => new PropertyInfo<P>(propertyName, friendlyName);

        protected static PropertyInfo<P> RegisterProperty<P>(string propertyName, RelationshipTypes relationship)
            => new PropertyInfo<P>(propertyName, null, relationship);
    }
}
