/*
 * Json.NET converter for int values: reading narrows integer tokens to Int32 and rejects other
 * token kinds, while writing emits the value unchanged or a JSON null.
 */
using System;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class Int32Converter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(int));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null token yields null instead of an exception.
            if (reader.Value == null)
            {
                return null;
            }
            else
            {
                object val = reader.Value;
                // Json.NET reads integer tokens as long, so 42 arrives as 42L; floats and strings
                // go to the exception.
                if (val is long)
                {
                    long val_long = (long)val;
                    // Values outside Int32, such as 3000000000, throw OverflowException here.
                    return Convert.ToInt32(val_long);
                }
                else
                {
                    throw new JsonReaderException(String.Format(
                        "Unexpected token {0} when parsing integer.", reader.TokenType));
                }
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(value);  
        }
    }
}
