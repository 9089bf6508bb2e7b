namespace MtgAdventure.Core.Rules;

/// <summary>
/// Прогрес виконання ефекту: <see cref="Step"/> — номер кроку, <see cref="Values"/> — його стан,
/// <see cref="Answers"/> — отримані відповіді.
/// </summary>
public sealed record EffectProgress(int Step, IReadOnlyList<int> Values, IReadOnlyList<int> Answers)
{
  /// <summary>Початковий прогрес: крок 0, без значень і відповідей.</summary>
  public static readonly EffectProgress Start = new(0, [], []);
}
