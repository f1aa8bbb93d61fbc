/*
 * Maps an OpticalFibreCores collection to OpticalFibreCoreDtos by calling
 * OpticalFibreCoreDtoMapper.ToDto on each core in order.
 */
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class OpticalFibreCoreDtosMapper
    {
        /// <summary>
        /// The collection itself is not checked for null, so a null argument fails when the foreach
        /// enumerates it. A null core throws ArgumentNullException from ToDto.
        /// </summary>
        public static OpticalFibreCoreDtos ToDtos(this OpticalFibreCores opticalFibreCores)
        {
            var opticalFibreCoreDtos = new OpticalFibreCoreDtos();

            foreach (var core in opticalFibreCores)
            {
                opticalFibreCoreDtos.Add(core.ToDto());
            }

            return opticalFibreCoreDtos;
        }
    }
}
