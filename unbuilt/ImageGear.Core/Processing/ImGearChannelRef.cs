using ImageGear.Core;

namespace ImageGear.Processing
{
    /// <summary>
    /// <c>ImGearChannelRef</c> представляет отдельный канал графического
    /// документа. Ссылочный тип <c>ImGearChannelRef</c> говорит о том, что
    /// данные внутри объекта действительно являются ссылкой. То есть, отдельный канал не
    /// является копией части данных страницы, тем обрабатывается непосредственно сама
    /// страница.
    /// </summary>
    public struct ImGearChannelRef
    {
        /// <summary>
        /// <see cref="ImGearRasterPage"/> представляет отдельный канал. В действительности,
        /// <see cref="ImGearRasterPage"/> представляет отображением на полотно отдельного канала
        /// свойства <see cref="Content"/> представляет собой `полотно` страницы
        /// На самом деле, <see cref="Content"/> это ссылка на текущую страницу
        /// графического документа.
        /// </summary>
        public ImGearRasterPage Content;


        /// <summary>
        /// С помощью свойства <see cref="Number"/> можно указать, какой канал будет обработан.
        /// </summary>
        public int Number;

        /// <summary>
        /// ImGearChannelRef позволяет создать ссылку на тот или иной канал страницы 
        /// графического документа.
        /// </summary>
        /// <param name="content">page - страница, по которой будет создаваться ссылка на
        /// отдельный канал</param>
        public ImGearChannelRef(ImGearRasterPage content)
            : this(content, 0)
        {
        }
        /// <summary>
        /// ImGearChannelRef позволяет создать ссылку на тот или иной канал страницы графического
        /// графического документа.
        /// </summary>
        /// <param name="content">page - страница, по которой будет создаваться ссылка на
        /// отдельный канал</param>
        /// <param name="number">number - номер канала в странице. (отсчет начинается с 0
        /// </param>
        public ImGearChannelRef(ImGearRasterPage content, int number)
        {
            // Content is assigned before the check because a struct constructor must set every
            // field before it returns or throws.
            Content = content;
            // A null page or an empty DIB is rejected when the reference is built, so later
            // operations assume Content.DIB exists.
            if (Content == null || Content.DIB.IsEmpty())
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "Not correctly initialized DIB or page is empty");
            }
            Number = number;
        }
    }
}
