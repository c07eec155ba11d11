/*
 * Holds a manufacturer ID, a key string and a byte array, all assigned once in the constructor
 * through private setters, so they can be read but not reassigned from outside the class.
 */
using System.Runtime.CompilerServices;

namespace Privevex.Noah.Modules
{
    /// <summary> Настройка производителя: ID производителя, ключ и данные производителя.
    /// </summary>
    public class ManufacturerSetup
    {
        private int manufacturerID;
        private string key;
        private byte[] data;
        /// <summary>
        /// Stores the arguments as given, with no null or range checks, so Key and Data may be null
        /// and ManufacturerID may be any int, including zero or negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ManufacturerSetup(int manufacturerID, string key, byte[] data)
        {
            ManufacturerID = manufacturerID;
            Key = key;
            Data = data;
        }

        /// <summary> Возвращает и устанавливает ID производителя.
        /// </summary>
        public int ManufacturerID
        {
            // NoInlining keeps each accessor a separate call instead of letting the JIT fold it
            // into its caller.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return manufacturerID;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                manufacturerID = value;
            }
        }
        /// <summary> 
        /// Возвращает и устанавливает ключ
        /// </summary>
        public string Key
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return key;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                key = value;
            }
        }
        /// <summary> 
        /// Возвращает и устанавливает данные производителя
        /// </summary>
        public byte[] Data
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored array reference itself, so callers can change its bytes even
                // though the setter is private.
                return data;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                data = value;
            }
        }
    }
}
