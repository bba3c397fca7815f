/*
 * Lets managed code look up native logging categories, configure them and send messages to them
 * through P/Invoke. The static getters ask the native library for a category handle and wrap it in
 * a Category. When the handle is zero or the library cannot be loaded, they return one shared
 * instance holding IntPtr.Zero, so callers always get a non-null object. Instance members pass the
 * stored handle to the matching native entry point. The appender methods return the native
 * appender handle to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace Belsavel.JalneLio
{
	/// <summary>
	/// Wraps a native logging category handle from the JalneLio library. Every call catches
	/// DllNotFoundException, so without the library logging does nothing and getters return false,
	/// an empty string or IntPtr.Zero. Only a missing library is caught; other interop failures,
	/// such as a missing entry point, reach the caller.
	/// </summary>
	public class Category
	{
		/// <summary>
		/// Native handle passed as the first argument of every native call. It is set once in the
		/// constructor and never changed; IntPtr.Zero marks the shared null category.
		/// </summary>
		private IntPtr _cppCategory;

        /// <summary>
        /// P/Invoke binds entry points by name when they are first called, so a missing library
        /// shows up as DllNotFoundException at that call, which is what every wrapper below
        /// catches.
        /// </summary>
        [DllImport("JalneLio")]
        private static extern IntPtr GetCategoryInstance(string category);

        [DllImport("JalneLio")]
        private static extern IntPtr GetExistingCategory(string category);

        [DllImport("JalneLio")]
        private static extern IntPtr GetRootCategory();
        
        [DllImport("JalneLio")]
        private static extern void SetCategoryPriority(IntPtr cat, int priority);

        [DllImport("JalneLio")]
        private static extern void SetCategoryUsesExtendedInfo(IntPtr cat, bool usesExtendedInfo);

        [DllImport("JalneLio")]
        private static extern bool GetCategoryUsesExtendedInfo(IntPtr cat);

        [DllImport("JalneLio")]
        private static extern IntPtr AddNewS8AppenderWithS8LayoutToCategory(IntPtr category, string name, string url, string caBundlePath);

        [DllImport("JalneLio")]
        private static extern IntPtr AddNewConsoleAppenderWithS8LayoutToCategory (IntPtr category, string name);

        [DllImport("JalneLio")]
        private static extern bool IsCategoryInfoEnabled(IntPtr category);

        [DllImport("JalneLio")]
        private static extern void SetCategoryMetaData(IntPtr cat, string schemaMd5, bool useExtendedInfo, int numKeys);

        /// <summary>
        /// The native side writes into the caller-supplied StringBuilder; SchemaMd5 decides the
        /// buffer size.
        /// </summary>
        [DllImport("JalneLio")]
        private static extern void GetSchemaMd5(IntPtr cat, StringBuilder md5);
		
		[DllImport("JalneLio")]
		private static extern void SendInfo(IntPtr cat, IntPtr logMessage);

		/// <summary>
		/// Accepts any handle, including IntPtr.Zero, without checking it. Every member except the
		/// Priority setter passes a zero handle on to native code.
		/// </summary>
		public Category(IntPtr cppCategory)
		{
			_cppCategory = cppCategory;
		}
        
        /// <summary>
        /// One instance is shared by all three static getters for every failed lookup, so failed
        /// lookups of different names return the very same object.
        /// </summary>
        private static Category _sharedNullCategory = new Category(IntPtr.Zero);
        
        public bool IsInfoEnabled
        {
            get
            {
                try
                {
                    return IsCategoryInfoEnabled(_cppCategory);
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
            }
        }

        public bool UsesExtendedInfo
        {
            get
            {
                try
                {
                    return GetCategoryUsesExtendedInfo(_cppCategory);
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
            }

            set
            {
                try
                {
                    SetCategoryUsesExtendedInfo(_cppCategory, value);
                }
                catch (DllNotFoundException)
                {
                    // Ignore.
                }
            }
        }
        
        public string SchemaMd5
        {
            get {
                // Capacity 33 fits 32 characters plus a terminating null. If the library is
                // missing, the builder stays empty and the getter returns an empty string.
                var md5 = new StringBuilder(33);
                try
                {
                    GetSchemaMd5(_cppCategory, md5);
                }
                catch (DllNotFoundException)
                {
                    // Ignore.
                }
                return md5.ToString();
            }
        }

        public PriorityLevel Priority
        {
            set
            {
                // Unlike the other members, this setter skips the native call for the null
                // category. The enum is cast to int, so the native side receives its numeric
                // value.
                if (_cppCategory == IntPtr.Zero)
                {
                    return;
                }

                try
                {
                    SetCategoryPriority(_cppCategory, (int) value);
                }
                catch (DllNotFoundException)
                {
                    // Ignore.
                }
            }
        }

        /// <summary>
        /// Each successful call builds a new wrapper, so two calls with the same name give distinct
        /// Category objects.
        /// </summary>
        public static Category GetInstanceWithName(string category)
        {
            try
            {
                var cppCategory = GetCategoryInstance(category);
                // A zero handle maps to the shared null category instead of a new wrapper around
                // zero.
                if (cppCategory == IntPtr.Zero)
                {
                    return _sharedNullCategory;
                }
                return new Category(cppCategory);
            }
            catch (DllNotFoundException)
            {
                return _sharedNullCategory;
            }
        }

        /// <summary>
        /// Handles a zero result and a missing library the same way as GetInstanceWithName, but
        /// gets its handle from GetExistingCategory.
        /// </summary>
        public static Category GetExisting(string category)
        {
            try
            {
                var cppCategory = GetExistingCategory(category);
                if (cppCategory == IntPtr.Zero)
                {
                    return _sharedNullCategory;
                }
                return new Category(cppCategory);
            }
            catch (DllNotFoundException)
            {
                return _sharedNullCategory;
            }
        }

        /// <summary>
        /// Same zero and missing-library handling as the other getters, with no name argument.
        /// </summary>
        public static Category GetRoot()
        {
            try
            {
                var cppCategory = GetRootCategory();
                if (cppCategory == IntPtr.Zero)
                {
                    return _sharedNullCategory;
                }
                return new Category(cppCategory);
            }
            catch (DllNotFoundException)
            {
                return _sharedNullCategory;
            }
        }

        /// <summary>
        /// Returns the native appender handle, or IntPtr.Zero when the library is missing; url and
        /// caBundlePath are passed through unchecked.
        /// </summary>
        public IntPtr AddNewS8AppenderWithS8Layout(string name, string url, string caBundlePath)
        {
            try
            {
                return AddNewS8AppenderWithS8LayoutToCategory(_cppCategory, name, url, caBundlePath);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

		/// <summary>
		/// Returns IntPtr.Zero when the library is missing, so callers cannot tell that case from a
		/// zero handle returned by native code.
		/// </summary>
		public IntPtr AddNewConsoleAppenderWithS8Layout(string name)
		{
			try
			{
				return AddNewConsoleAppenderWithS8LayoutToCategory(_cppCategory, name);
			}
			catch (DllNotFoundException)
			{
				return IntPtr.Zero;
			}
		}

        /// <summary>
        /// Sends the schema digest, extended-info flag and key count to the native category in one
        /// call; nothing is validated here.
        /// </summary>
        public void SetMetadata(string schemaMd5, bool useExtendedInfo, int numKeys)
        {
            try
            {
                SetCategoryMetaData(_cppCategory, schemaMd5, useExtendedInfo, numKeys);
            }
            catch (DllNotFoundException)
            {
                // Ignore.
            }
        }
        
		/// <summary>
		/// The inner call resolves to the two-argument extern of the same name, not to this method,
		/// because this overload takes one argument.
		/// </summary>
		public void SendInfo(IntPtr logMessage)
		{
			try
			{
				SendInfo(_cppCategory, logMessage);
			}
			catch (DllNotFoundException)
			{
				// Ignore.
			}
		}
	}
}
