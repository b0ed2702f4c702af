// Stand-in for CSLA .NET's data portal (local mode only), its operation attributes, DataPortalException and ApplicationContext, written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Csla
{
    [AttributeUsage(AttributeTargets.Method)] public sealed class CreateAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class FetchAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class InsertAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class UpdateAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class DeleteAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class DeleteSelfAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class CreateChildAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class FetchChildAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class InsertChildAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class UpdateChildAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class DeleteSelfChildAttribute : Attribute { }

    /// <summary>
    /// The method runs on the client. Every operation runs locally here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)] public sealed class RunLocalAttribute : Attribute { }

    /// <summary>
    /// The parameter is not criteria: the data portal resolves it from the service provider.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)] public sealed class InjectAttribute : Attribute { }

    public enum TransactionalTypes
    {
        Manual,
        TransactionScope
    }

    /// <summary>
    /// Marks a method that runs in a transaction in the original; this stand-in calls it without
    /// one (each DAL call commits on its own).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionalAttribute : Attribute
    {
        public TransactionalAttribute(TransactionalTypes transactionType)
        {
            TransactionType = transactionType;
        }

        public TransactionalTypes TransactionType { get; }
    }

    /// <summary>
    /// Settings of the data portal.
    /// </summary>
    public static class ApplicationContext
    {
        /// <summary>
        /// Objects are updated in place (arguments such as clients and providers can't be cloned).
        /// </summary>
        public static bool AutoCloneOnUpdate { get; set; } = false;

        /// <summary>
        /// Where [Inject] parameters come from: the program's own service registration.
        /// </summary>
        public static IServiceProvider ServiceProvider { get; set; }
    }

    /// <summary>
    /// A failed data portal operation; BusinessException is the exception the business code threw.
    /// </summary>
    [Serializable]
    public class DataPortalException : Exception
    {
        public DataPortalException(string message, Exception innerException)
            : base(message, innerException)
        {
            var ex = innerException;
            while ((ex is DataPortalException || ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            BusinessException = ex;
        }

        public Exception BusinessException { get; }

        public string BusinessExceptionMessage => BusinessException?.Message ?? Message;
    }

    /// <summary>
    /// Local data portal: creates the object and calls its attributed method whose criteria
    /// parameters match the runtime arguments (null matches any reference or nullable type; the
    /// closest types win); [Inject] parameters come from ApplicationContext.ServiceProvider.
    /// Task methods are awaited.
    /// </summary>
    public static class DataPortal
    {
        public static async Task<T> CreateAsync<T>(params object[] criteria)
        {
            var obj = NewObject<T>();
            await RootOperation<T, CreateAttribute>("Create", obj, criteria, () => (obj as Core.BusinessBase)?.SetNewForPortal());
            return obj;
        }

        public static async Task<T> FetchAsync<T>(params object[] criteria)
        {
            var obj = NewObject<T>();
            await RootOperation<T, FetchAttribute>("Fetch", obj, criteria, () => (obj as Core.BusinessBase)?.SetOldForPortal());
            return obj;
        }

        public static async Task DeleteAsync<T>(params object[] criteria)
        {
            var obj = NewObject<T>();
            await RootOperation<T, DeleteAttribute>("Delete", obj, criteria, null);
        }

        public static T Update<T>(T obj)
        {
            return UpdateAsync(obj).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Deleted: [DeleteSelf] (unless new), then new; new: [Insert]; else [Update]; then old.
        /// </summary>
        public static async Task<T> UpdateAsync<T>(T obj)
        {
            // Only BusinessBase objects are accepted here. CSLA's data portal also updates
            // editable lists and executes command objects.
            var bo = obj as Core.BusinessBase ?? throw new NotSupportedException("Only editable objects can be updated.");
            try
            {
                if (bo.IsDeleted)
                {
                    if (!bo.IsNew) await Invoke(obj, typeof(DeleteSelfAttribute), new object[0], true);
                    bo.SetStateAfterDelete();
                }
                else if (bo.IsNew)
                {
                    await Invoke(obj, typeof(InsertAttribute), new object[0], true);
                    bo.SetStateAfterInsertOrUpdate();
                }
                else
                {
                    await Invoke(obj, typeof(UpdateAttribute), new object[0], true);
                    bo.SetStateAfterInsertOrUpdate();
                }
            }
            catch (Exception ex)
            {
                throw new DataPortalException($"DataPortal.Update failed ({Inner(ex).Message})", ex);
            }
            return obj;
        }

        public static T CreateChild<T>(params object[] parameters)
        {
            return CreateChildAsync<T>(parameters).GetAwaiter().GetResult();
        }

        public static async Task<T> CreateChildAsync<T>(params object[] parameters)
        {
            var obj = NewObject<T>();
            if (obj is Core.IEditableChild child)
            {
                child.MarkAsChildInternal();
                child.MarkNewInternal();
            }
            await Invoke(obj, typeof(CreateChildAttribute), parameters ?? new object[] { null }, parameters != null && parameters.Length > 0);
            return obj;
        }

        public static T FetchChild<T>(params object[] parameters)
        {
            return FetchChildAsync<T>(parameters).GetAwaiter().GetResult();
        }

        public static async Task<T> FetchChildAsync<T>(params object[] parameters)
        {
            var obj = NewObject<T>();
            if (obj is Core.IEditableChild child)
            {
                child.MarkAsChildInternal();
                child.MarkOldInternal();
            }
            await Invoke(obj, typeof(FetchChildAttribute), parameters ?? new object[] { null }, true);
            return obj;
        }

        /// <summary>
        /// Child save: deleted (and not new) → [DeleteSelfChild]; new → [InsertChild]; dirty →
        /// [UpdateChild]. Parameters the method does not take are left out.
        /// </summary>
        internal static void UpdateChildInternal(Core.BusinessBase child, object[] parameters)
        {
            if (child.IsDeleted)
            {
                if (!child.IsNew) InvokeChildSave(child, typeof(DeleteSelfChildAttribute), parameters);
                child.SetStateAfterDelete();
            }
            else if (child.IsNew)
            {
                InvokeChildSave(child, typeof(InsertChildAttribute), parameters);
                child.SetStateAfterInsertOrUpdate();
            }
            else if (child.IsDirty)
            {
                InvokeChildSave(child, typeof(UpdateChildAttribute), parameters);
                child.SetStateAfterInsertOrUpdate();
            }
        }

        private static void InvokeChildSave(object child, Type attribute, object[] parameters)
        {
            var method = FindMethod(child.GetType(), attribute, parameters);
            var args = parameters;
            if (method == null && parameters.Length > 0)
            {
                args = new object[0];
                method = FindMethod(child.GetType(), attribute, args);
            }
            if (method == null)
            {
                throw new NotSupportedException($"{child.GetType().Name}: no [{attribute.Name.Replace("Attribute", "")}] method for ({Describe(parameters)}).");
            }
            InvokeMethod(child, method, args).GetAwaiter().GetResult();
        }

        private static async Task RootOperation<T, A>(string operation, object obj, object[] criteria, Action before)
        {
            try
            {
                before?.Invoke();
                await Invoke(obj, typeof(A), criteria ?? new object[] { null }, true);
            }
            catch (Exception ex)
            {
                throw new DataPortalException($"DataPortal.{operation} failed ({Inner(ex).Message})", ex);
            }
        }

        private static Exception Inner(Exception ex)
        {
            while ((ex is DataPortalException || ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex;
        }

        private static T NewObject<T>()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        private static Task Invoke(object obj, Type attribute, object[] criteria, bool required)
        {
            var method = FindMethod(obj.GetType(), attribute, criteria);
            if (method == null)
            {
                if (!required) return Task.CompletedTask;
                throw new NotSupportedException($"{obj.GetType().Name}: no [{attribute.Name.Replace("Attribute", "")}] method for ({Describe(criteria)}).");
            }
            return InvokeMethod(obj, method, criteria);
        }

        private static string Describe(object[] args) => string.Join(", ", args.Select(a => a?.GetType().Name ?? "null"));

        private static async Task InvokeMethod(object obj, MethodInfo method, object[] criteria)
        {
            var parameters = method.GetParameters();
            var args = new object[parameters.Length];
            var next = 0;
            for (var i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsDefined(typeof(InjectAttribute), false))
                {
                    args[i] = Resolve(parameters[i].ParameterType);
                }
                else
                {
                    args[i] = criteria[next++];
                }
            }
            object result;
            try
            {
                result = method.Invoke(obj, args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            if (result is Task task)
            {
                await task;
            }
        }

        private static object Resolve(Type type)
        {
            var provider = ApplicationContext.ServiceProvider
                ?? throw new InvalidOperationException($"No service provider is set (ApplicationContext.ServiceProvider) to inject {type.Name}.");
            return provider.GetService(type)
                ?? throw new InvalidOperationException($"No service of type {type.FullName} is registered.");
        }

        /// <summary>
        /// The attributed method of the type (or its bases) whose criteria parameters fit the
        /// arguments best; null when none fits. Two equally good fits are an error.
        /// </summary>
        private static MethodInfo FindMethod(Type type, Type attribute, object[] criteria)
        {
            var candidates = new List<KeyValuePair<MethodInfo, int>>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!method.IsDefined(attribute, false)) continue;
                    var criteriaParameters = method.GetParameters().Where(p => !p.IsDefined(typeof(InjectAttribute), false)).ToList();
                    if (criteriaParameters.Count != criteria.Length) continue;
                    var score = 0;
                    var fits = true;
                    for (var i = 0; i < criteria.Length && fits; i++)
                    {
                        var parameterType = criteriaParameters[i].ParameterType;
                        var arg = criteria[i];
                        if (arg == null)
                        {
                            fits = !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
                            score += 1;
                        }
                        else if (arg.GetType() == parameterType || Nullable.GetUnderlyingType(parameterType) == arg.GetType())
                        {
                            score += 3;
                        }
                        else if (parameterType.IsInstanceOfType(arg))
                        {
                            score += 2;
                        }
                        else
                        {
                            fits = false;
                        }
                    }
                    if (fits) candidates.Add(new KeyValuePair<MethodInfo, int>(method, score));
                }
            }
            if (candidates.Count == 0) return null;
            var best = candidates.Max(c => c.Value);
            var bestMethods = candidates.Where(c => c.Value == best).ToList();
            if (bestMethods.Count > 1)
            {
                throw new AmbiguousMatchException($"{type.Name}: more than one [{attribute.Name.Replace("Attribute", "")}] method fits ({Describe(criteria)}).");
            }
            return bestMethods[0].Key;
        }
    }
}
