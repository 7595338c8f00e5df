/*
 * Parses a whitespace-separated text format of 2D layer animations into AnimationAE arrays and
 * samples them by time. readWord splits the text into tokens, and readFloat and readInt build on
 * it; parseAnimation reads an animation count, then each animation's name, duration, step and
 * layer count, each layer's name, start, end and frame count, and six floats per frame.
 * loadFromResource feeds a TextAsset into the parser. sampleProperty picks the frame for a time
 * inside a layer's range, and simpleProperty builds a default transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class AfterEffectsAnimation : MonoBehaviour
{
    public static int animationIndexByName(string name, AnimationAE[] animations)
    {
        // Returns the index of the first animation with that name, or -1 when none matches.
        int _result = -1;

        for (int i = 0; i < animations.Length && _result < 0; ++i)
        {
            if (name == animations[i].name)
                _result = i;
        }

        return _result;
    }

    private static string readWord(string data, ref int pos)
    {
        int _pos_start = pos;

        while (pos < data.Length &&
            data[pos] != '\n' &&
            data[pos] != '\r' &&
            data[pos] != ' ')
        {
            ++pos;
        }

        int _pos_end = pos;
        // Exactly one separator is consumed, or two for a CRLF pair, so two spaces in a row
        // produce an empty word.
        ++pos;
        if (_pos_end < data.Length && data[_pos_end] == '\r' && pos < data.Length && data[pos] == '\n')
            ++pos;
        // Reaching the end of the data yields null; float.Parse then throws ArgumentNullException.
        if (_pos_start >= data.Length)
            return null;

        Debug.Log(data.Substring(_pos_start, _pos_end - _pos_start));
        return data.Substring(_pos_start, _pos_end - _pos_start);
    }

    private static int readInt(string data, ref int pos)
    {
        // The cast truncates toward zero, so "3.7" gives 3.
        return (int)readFloat(data, ref pos);
    }

    private static float readFloat(string data, ref int pos)
    {
        // Invariant culture makes '.' the decimal separator regardless of the device locale.
        return float.Parse(readWord(data, ref pos), System.Globalization.CultureInfo.InvariantCulture);
    }

    public static AnimationAE[] parseAnimation(string data)
    {
        int _pos = 0;
        List<AnimationAE> _animations = new List<AnimationAE>();

        int _number_of_animations = readInt(data, ref _pos);

        for (int i = 0; i < _number_of_animations; ++i)
        {
            AnimationAE _animation = new AnimationAE();

            _animation.name = readWord(data, ref _pos);
            _animation.duration = readFloat(data, ref _pos);
            _animation.step = readFloat(data, ref _pos);

            {
                int _layers_count = readInt(data, ref _pos);
                _animation.layers = new AnimationAELayer[_layers_count];
            }

            for (int j = 0; j < _animation.layers.Length; ++j)
            {
                AnimationAELayer _layer = _animation.layers[j] = new AnimationAELayer();
                _layer.name = readWord(data, ref _pos);
                _layer.start = readFloat(data, ref _pos);
                _layer.end = readFloat(data, ref _pos);

                _layer.properties = new AnimationAEProperty[readInt(data, ref _pos)];

                for (int k = 0; k < _layer.properties.Length; ++k)
                {
                    AnimationAEProperty _properties = _layer.properties[k] = new AnimationAEProperty();
                    _properties.x = readFloat(data, ref _pos);
                    _properties.y = readFloat(data, ref _pos);
                    _properties.rotation = readFloat(data, ref _pos);
                    _properties.scaleX = readFloat(data, ref _pos);
                    _properties.scaleY = readFloat(data, ref _pos);
                    _properties.alpha = readFloat(data, ref _pos);
                    _layer.properties[k] = _properties;
                }

                _animation.layers[j] = _layer;
            }

            _animations.Add(_animation);
        }

        return _animations.ToArray();
    }

    public static AnimationAE[] loadFromResource(string path)
    {
        TextAsset _text_asset = Resources.Load<TextAsset>(path);

        if (_text_asset == null)
            return null;

        return parseAnimation(_text_asset.text);
    }

    //----------------

    public static bool sampleProperty(AnimationAE animation, AnimationAELayer layer, float animationTime, out AnimationAEProperty result)
    {
        result = new AnimationAEProperty();

        // The range is inclusive at both ends; outside it the method returns false and result
        // keeps all-zero fields.
        if (layer.start <= animationTime && layer.end >= animationTime)
        {
            if (layer.properties.Length == 0)
                return false;

            // Frame index is floor((time - start) / step), clamped to the frame range; for example
            // start 1, step 0.5 and time 2.3 give floor(2.6) = 2, and a time past the last frame
            // uses the final frame.
            int _index = (int)Mathf.Clamp(Mathf.Floor((animationTime - layer.start) / animation.step),
                0, layer.properties.Length - 1);

            AnimationAEProperty _sample = layer.properties[_index];
            result.x = _sample.x;
            result.y = _sample.y;
            result.scaleX = _sample.scaleX;
            result.scaleY = _sample.scaleY;
            result.rotation = _sample.rotation;
            result.alpha = _sample.alpha;

            return true;
        }

        return false;
    }

    public static AnimationAEProperty simpleProperty(float x, float y)
    {
        AnimationAEProperty _sample = new AnimationAEProperty();
        _sample.x = x;
        _sample.y = y;
        _sample.rotation = 0f;
        // Unit scale, zero rotation and full alpha leave the position as the only change.
        _sample.scaleX = 1f;
        _sample.scaleY = 1f;
        _sample.alpha = 1f;

        return _sample;
    }
}
