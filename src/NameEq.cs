/*
 * Holds two parallel string arrays of item display text. TextNameSY gives each entry's name, and
 * TextInfoSY gives its multi-line description, built by joining phrases with World.RETURN and
 * World.RETURN2. Both arrays have 16 entries and are read with the same index, so index 2 yields
 * the name わんこ together with the description that begins わんこです.
 */
using UnityEngine;
/// <summary>
/// Entries 12 to 15 in both arrays hold the digit strings "12" to "15", so any index from 0 to 15
/// returns text, while 16 or above, or a negative index, throws IndexOutOfRangeException.
/// </summary>
static public class NameEq
{
    /// <summary>
    /// Adding, removing or reordering an entry here needs the same change in TextInfoSY, or names
    /// and descriptions shift out of step with each other.
    /// </summary>
    public static readonly string[] TextNameSY = 
    {
        "無","シズの一部", "わんこ", "ブルーベリー的な", "しっぽ", "ろっくなギター", "すたーらいと", "しょうかんの書", "妖刀ムラマサ",
        "きつね火", "冷蔵庫", "おばけ花", "12", "13", "14", "15" 
    };
    
    /// <summary>
    /// The array reference is readonly but its elements are not, so code holding this field could
    /// still replace a description at run time.
    /// </summary>
    public static readonly string[] TextInfoSY =
    {
        "「無」をそうびします。" + World.RETURN  + "ゆえにむてきです。",
        "ししょうであるシズにおそわった、" + World.RETURN +
        "「冷気」の妖術（ようじゅつ）です。" + World.RETURN2 +
        "さめたダジャレほどではないものの、" + World.RETURN +    
        "海くらいならよゆうでこおります。" + World.RETURN2 +    
        "かわいいユキオオカミのフードは、" + World.RETURN +    
        "かぶると霊感が下がります。",
        
        "わんこです。" + World.RETURN +
        "よろしくおねがいします。" + World.RETURN2 +
        "わんこはすぐれた武器であり、" + World.RETURN + 
        "食器として使うこともできそうです。" + World.RETURN2 +
        "あなたがわんこをのぞくとき、" + World.RETURN +
        "おかわりをのぞんでいるのです。",

        "なぞの木の実です。" + World.RETURN +
        "ふくらませば、サッカーに使えます。" + World.RETURN2 +
        "食べると、生命力を得られますが、" + World.RETURN +
        "生きた人間が口にすると、" + World.RETURN +
        "おうちに帰れなくなります。" + World.RETURN2 +
        "でも、おいしいから大丈夫です。",

        "おそろしいおばけのしっぽ。" + World.RETURN +    
        "それのレプリカです。" + World.RETURN2 +
        "そのしっぽは、おそろしいことに、" + World.RETURN +
        "強力な静電気を発生させます。" + World.RETURN2 +    
        "しかしおばけは静電気におそろしさを" + World.RETURN +
        "見出すことはできませんでした。",

        "のろいのエレキベースです。" + World.RETURN +    
        "ふり回して使う、パフォーマンス用。" + World.RETURN2 +
        "持ってるだけで、かっこいいので、" + World.RETURN +
        "ひけなくても大丈夫かもしれません。" + World.RETURN2 +
        "ちなみに、「ろっく」とは" + World.RETURN +
        "ろくろっくびの「ろっく」です。",        
        
        "宇宙をぶつけて星を散らす、" + World.RETURN +    
        "「星」の妖術（ようじゅつ）です。" + World.RETURN2 +
        "地上ではめずらしいものですが、" + World.RETURN +
        "宇宙にいけばいくらでも拾えます。" + World.RETURN2 +
        "星の殻を耳にあてると、やがて来る" + World.RETURN +
        "文明開化の音がするあれです。",        
        
        "異界の存在を呼び出す事ができそう。" + World.RETURN +    
        "そんな感じのまほうの本です。" + World.RETURN2 +
        "サメ皮でできた表紙がざらざらです。" + World.RETURN2 +
        "中に書かれた暗号文は、ペンギンが、" + World.RETURN +
        "スーパーコンピューターを使って、" + World.RETURN +
        "ほんやくしてあります。",        
        
        "かまいたいたちが使っていた、" + World.RETURN +   
        "妖刀（おばけかたな）です。" + World.RETURN2 +
        "かたなっぽくありませんが、これは" + World.RETURN +
        "ひとふりでいくつものやいばを" + World.RETURN + 
        "くりだすための形なのです。" + World.RETURN2 +
        "ちがいます。似ているだけです。",        
                
        "きつねのファイヤーを身につける。" + World.RETURN +    
        "これはぜったい強いやつなの！" + World.RETURN2 +
        "雪山に持っていくとしたら、" + World.RETURN +
        "きつね火がおすすめなの！" + World.RETURN2 +
        "ゆきおんなが火のこうげきを" + World.RETURN +
        "使っても変じゃないと思うの。",
        
        "はこおばけになりたい" + World.RETURN +    
        "そんなゆきおんな用のはこです。" + World.RETURN2 +
        "はこのなかには、" + World.RETURN +
        "おばけがいるものです。" + World.RETURN2 +
        "ですが、おばけがいるところが、" + World.RETURN +
        "はこであるとはかぎらないのです。",        
                
        "人面花おばけにもらった、" + World.RETURN +    
        "「花」の妖術（ようじゅつ）です。" + World.RETURN2 +
        "おばけ花はゆっくりさきます。" + World.RETURN +
        "そのマイペースさを愛してください。" + World.RETURN2 +
        "花は愛情を吸い上げてすくすく育ち、" + World.RETURN +
        "きれいなビームを放つでしょう。",
        "12", "13", "14", "15"
    };
}
