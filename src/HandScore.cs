/*
 * Records the two players' scores for one finished hand and the local time it ended, serialized to
 * XML as attributes. Scores start at -1 until SetScores or the property setters assign them.
 * HighScore, LowScore and IsPlayer1Low derive results from the two stored scores.
 */
using System;
using System.Xml.Serialization;

namespace Golf9Card
{
    [Serializable]
    public class HandScore
    {
        private int m_nPlayer1Score;
        private int m_nPlayer2Score;
        private DateTime m_dtTimeHandEnded;

        public HandScore()
        {
            // A -1 score marks a hand with no recorded result; HighScore and LowScore return -1
            // until real scores are set.
            m_nPlayer1Score = -1;
            m_nPlayer2Score = -1;
            m_dtTimeHandEnded = DateTime.MinValue;
        }

        public void SetScores(int p_nNewPlayer1Score, int p_nNewPlayer2Score)
        {
            m_nPlayer1Score = p_nNewPlayer1Score;
            m_nPlayer2Score = p_nNewPlayer2Score;
            // The end time is stamped whenever scores are recorded, so calling SetScores again
            // overwrites it.
            m_dtTimeHandEnded = DateTime.Now;
        }

        [XmlAttribute]
        public int Player1Score
        {
            get { return m_nPlayer1Score; }
            set { m_nPlayer1Score = value; }
        }
       
        [XmlAttribute]
        public int Player2Score
        {
            get { return m_nPlayer2Score; }
            set { m_nPlayer2Score = value; }
        }

        [XmlAttribute]
        public DateTime HandEndTime
        {
            get { return m_dtTimeHandEnded; }
            set { m_dtTimeHandEnded = value; }
        }

        public int HighScore()
        {
            // On a tie either branch gives the same value, so the tie case needs no special
            // handling.
            return (m_nPlayer1Score < m_nPlayer2Score) ? m_nPlayer2Score : m_nPlayer1Score;
        }

        public int LowScore()
        {
            return (m_nPlayer1Score < m_nPlayer2Score) ? m_nPlayer1Score : m_nPlayer2Score;
        }

        public bool IsPlayer1Low()
        {
            // The comparison is strict, so a tie (5 and 5) returns false for player 1.
            return (m_nPlayer2Score > m_nPlayer1Score);
        }

    }
}
