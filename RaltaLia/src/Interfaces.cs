using System.ComponentModel;

namespace RaltaLia
{
    public interface IInitializable
    {
        /// <summary>
        /// Initialize your object here
        /// </summary>
        /// <returns>The error code, where 0 = nominal</returns>
        int Initialize();
    }

    public interface IPersistor
    {
        /// <summary>
        /// Open the persistence
        /// </summary>
        /// <returns>An handle to the open resource</returns>
        object Open();

        /// <summary>
        /// Close the persistence.
        /// </summary>
        void Close();

        /// <summary>
        /// Read in the item.
        /// </summary>
        /// <param name="key">Search for the item in the persistence container with this key</param>
        /// <returns>The item that was read in</returns>
        object Read(object key);

        /// <summary>
        /// Write out the item
        /// </summary>
        /// <param name="val">The item to write</param>
        void Write(object val);
    }

    /// <summary>
    /// This is used by LVPropertyGrid to capture mouse wheel events and execute
    /// any additional behaviors.
    /// </summary>
    public interface IPropertyEventReceiver
    {
        void MouseWheel(int delta, int x, int y, PropertyDescriptor descriptor, PropertySpec spec, bool ctrl);
    }

    /// <summary>
    /// Allows you to implement a validation for an arbitrary object.
    /// </summary>
    public interface IValidater
    {
        /// <summary>
        /// Validate that the object is within a certain criteria.
        /// </summary>
        /// <param name="val">Typically this is one of the base types</param>
        bool Validate(object val);
    }
}
